using Android.Runtime;

namespace Com.Tuya.Sdk.Blelib.Connect.Listener {
	/// <summary>
	/// <para>Interface definition for callbacks result from bluetooth device gatt service.</para>
	/// </summary>
	/// <java-name>
	/// com/tuya/sdk/blelib/connect/listener/GattResponseListener
	/// </java-name>
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/connect/listener/GattResponseListener", "", "Com.Tuya.Sdk.Blelib.Connect.Listener.IGattResponseListenerInvoker")]
	public partial interface IGattResponseListener : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// <para>status change.</para>
		/// </summary>
		/// <java-name>
		/// onConnectStatusChanged
		/// </java-name>
		[Register ("onConnectStatusChanged", "(Z)V", "GetOnConnectStatusChanged_ZHandler:Com.Tuya.Sdk.Blelib.Connect.Listener.IGattResponseListenerInvoker, ZalsaTor.Droid.Tuya")]
		void OnConnectStatusChanged (bool p0);
	}
}
