using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Tuya.Sdk.Blelib.Channel {

    partial interface IChannelStateHandler {}

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.sdk.blelib.channel']/interface[@name='IChannelStateHandler']"
    [Register ("com/tuya/sdk/blelib/channel/IChannelStateHandler", "", "Com.Tuya.Sdk.Blelib.Channel.IChannelStateHandlerInvoker")]
    public partial interface IChannelStateHandler : IJavaObject {

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.channel']/interface[@name='IChannelStateHandler']/method[@name='handleState' and count(parameter)=1 and parameter[1][@type='java.lang.Object...']]"
        [Register ("handleState", "([Ljava/lang/Object;)V", "GetHandleState_arrayLjava_lang_Object_Handler:Com.Tuya.Sdk.Blelib.Channel.IChannelStateHandlerInvoker, ZalsaTor.Droid.Tuya")]
        void HandleState (params Java.Lang.Object[] p0);
    }
}
