/*
 * Base class of a framed BLE data channel: receives raw packets and writes framed data.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Sdk.Blelib.Channel {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.sdk.blelib.channel']/class[@name='Channel']"
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/channel/Channel", DoNotGenerateAcw=true)]
	public abstract class Channel : global::Java.Lang.Object {
		/// <summary>
		/// Member table keyed on the Java Channel class, used by the runtime for this peer's
		/// lookups.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/channel/Channel", typeof (Channel));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		protected Channel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Maps Java onRecv, which takes a byte[] ([B) and returns void; being abstract, every C#
		/// subclass supplies it, and Java reaches it through the named handler.
		/// </summary>
		[Register ("onRecv", "([B)V", "GetOnRecv_arrayBHandler")]
		public abstract void OnRecv (byte[] p0);

		/// <summary>
		/// Maps Java write(byte[], ChannelCallback); the callback arrives as the IChannelCallback
		/// peer, and as with OnRecv a concrete subclass must implement it.
		/// </summary>
		[Register ("write", "([BLcom/tuya/sdk/blelib/channel/ChannelCallback;)V", "GetWrite_arrayBLcom_tuya_sdk_blelib_channel_ChannelCallback_Handler")]
		public abstract void Write (byte[] p0, global::Com.Tuya.Sdk.Blelib.Channel.IChannelCallback p1);
	}
}
