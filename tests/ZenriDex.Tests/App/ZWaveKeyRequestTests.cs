using System.Text.Json.Nodes;
using Backend;
using Xunit;
using ZenriDex.ViewModels;
using ZenriDex.Views;

namespace ZenriDex.Tests.App
{
    // The Z-Wave S2 key requests of secure inclusions, one after the other.
    [Collection("App settings")]
    public class ZWaveKeyRequestTests
    {
        readonly SignedInApp app;

        public ZWaveKeyRequestTests(SignedInApp app) { this.app = app.Home(); }

        // Each secure inclusion's key request opens the key popup, the second one too (after the first was answered);
        // each grants the keys left on.
        [Fact]
        public void EverySecureInclusionAsksForItsKeys()
        {
            foreach (var (off, granted) in new[] { (false, "[\"2\",\"3\"]"), (true, "[\"2\"]") })
            {
                app.WaitFor<QuickViewPage>();
                app.Store(s =>
                {
                    s.Broadcast(Seed.Home, "zwaveRK", new JsonObject { ["gatewayId"] = Seed.Home, ["keys"] = new JsonArray("2", "3"), ["csa"] = false, ["dsk"] = "" });
                    s.Flush();
                    return 0;
                });
                var keys = (ZWaveSelectKeysViewModel)app.WaitFor<ZWaveSelectKeys>().BindingContext;
                SignedInApp.OnMain(() =>
                {
                    keys.SwitchS20Toggled = !off;
                    keys.OkLabelClickedCommand.Execute(null);
                });
                SignedInApp.Until(() => app.Shown is QuickViewPage && app.Store(s => s.Gateway(Seed.Home).Info["zwaveGrantedKeys"]?.ToJsonString()) == granted,
                    "the keys " + granted + " granted and the popup closed");
            }
        }
    }
}
