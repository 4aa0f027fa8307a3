using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Sdk.Blelib.Channel {
    partial interface IChannelCallback {}

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.sdk.blelib.channel']/interface[@name='ChannelCallback']"
    [Register ("com/tuya/sdk/blelib/channel/ChannelCallback", "", "Com.Tuya.Sdk.Blelib.Channel.IChannelCallbackInvoker")]
    public partial interface IChannelCallback : IJavaObject {

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.channel']/interface[@name='ChannelCallback']/method[@name='onCallback' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("onCallback", "(I)V", "GetOnCallback_IHandler:Com.Tuya.Sdk.Blelib.Channel.IChannelCallbackInvoker, ZalsaTor.Droid.Tuya")]
        void OnCallback (int p0);
    }
}
