using Android.Runtime;

namespace Com.Tuya.Sdk.Blelib.Connect.Listener {
	/// <summary>
	/// <para>Interface reading rssi use for callbacks invoked.</para>
	/// </summary>
	/// <java-name>
	/// com/tuya/sdk/blelib/connect/listener/ReadRssiListener
	/// </java-name>
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/connect/listener/ReadRssiListener", "", "Com.Tuya.Sdk.Blelib.Connect.Listener.IReadRssiListenerInvoker")]
	public partial interface IReadRssiListener : global::Com.Tuya.Sdk.Blelib.Connect.Listener.IGattResponseListener {

		/// <summary>
		/// <para>Callback reporting the RSSI for a remote device connection.</para>
		/// </summary>
		/// <java-name>
		/// onReadRemoteRssi
		/// </java-name>
		[Register ("onReadRemoteRssi", "(II)V", "GetOnReadRemoteRssi_IIHandler:Com.Tuya.Sdk.Blelib.Connect.Listener.IReadRssiListenerInvoker, ZalsaTor.Droid.Tuya")]
		void OnReadRemoteRssi (int p0, int p1);
	}
}
