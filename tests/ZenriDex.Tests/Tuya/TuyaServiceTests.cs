// The Android Tuya service (001) starting EZ pairing through the Tuya SDK binding (005); the calls the
// binding makes are followed through the Android stand-in's JniPeerMembers.MethodInvoked.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Java.Interop;
using Xunit;
using ZalsaTor.Tuya.Droid;

namespace ZenriDex.Tests.Tuya
{
    public class TuyaServiceTests
    {
        [Fact]
        public async Task EZ_pairing_starts_the_SDK_EZ_configuration()
        {
            var calls = new List<string>();
            Action<string, string> record = (type, member) => { lock (calls) calls.Add(type + "." + member); };
            JniPeerMembers.MethodInvoked += record;
            try
            {
                Assert.True(await new TuyaService().ConnectDeviceInEzModeAsync("home", "secret", "EUtokensecret", CancellationToken.None));
            }
            finally
            {
                JniPeerMembers.MethodInvoked -= record;
            }

            Assert.Contains("com/tuya/smart/config/TuyaEZConfig.startConfig.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", calls);
        }
    }
}
