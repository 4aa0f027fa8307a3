using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Sdk.Blelib.Channel {
    partial interface IChannel {}

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.sdk.blelib.channel']/interface[@name='IChannel']"
    [Register ("com/tuya/sdk/blelib/channel/IChannel", "", "Com.Tuya.Sdk.Blelib.Channel.IChannelInvoker")]
    public partial interface IChannel : IJavaObject {

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.channel']/interface[@name='IChannel']/method[@name='onRead' and count(parameter)=1 and parameter[1][@type='byte[]']]"
        [Register ("onRead", "([B)V", "GetOnRead_arrayBHandler:Com.Tuya.Sdk.Blelib.Channel.IChannelInvoker, ZalsaTor.Droid.Tuya")]
        void OnRead (byte[] p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.channel']/interface[@name='IChannel']/method[@name='onRecv' and count(parameter)=1 and parameter[1][@type='byte[]']]"
        [Register ("onRecv", "([B)V", "GetOnRecv_arrayBHandler:Com.Tuya.Sdk.Blelib.Channel.IChannelInvoker, ZalsaTor.Droid.Tuya")]
        void OnRecv (byte[] p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.channel']/interface[@name='IChannel']/method[@name='send' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='com.tuya.sdk.blelib.channel.ChannelCallback']]"
        [Register ("send", "([BLcom/tuya/sdk/blelib/channel/ChannelCallback;)V", "GetSend_arrayBLcom_tuya_sdk_blelib_channel_ChannelCallback_Handler:Com.Tuya.Sdk.Blelib.Channel.IChannelInvoker, ZalsaTor.Droid.Tuya")]
        void Send (byte[] p0, Com.Tuya.Sdk.Blelib.Channel.IChannelCallback p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib.channel']/interface[@name='IChannel']/method[@name='write' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='com.tuya.sdk.blelib.channel.ChannelCallback']]"
        [Register ("write", "([BLcom/tuya/sdk/blelib/channel/ChannelCallback;)V", "GetWrite_arrayBLcom_tuya_sdk_blelib_channel_ChannelCallback_Handler:Com.Tuya.Sdk.Blelib.Channel.IChannelInvoker, ZalsaTor.Droid.Tuya")]
        void Write (byte[] p0, Com.Tuya.Sdk.Blelib.Channel.IChannelCallback p1);
    }
}
