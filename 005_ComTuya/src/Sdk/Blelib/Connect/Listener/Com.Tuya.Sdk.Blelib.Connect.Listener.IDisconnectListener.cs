using Android.Runtime;

namespace Com.Tuya.Sdk.Blelib.Connect.Listener {
	/// <summary>
	/// <para>Interface definition for callbacks invoked when a peripheral is disconnected</para>
	/// </summary>
	/// <java-name>
	/// com/tuya/sdk/blelib/connect/listener/DisconnectListener
	/// </java-name>
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/connect/listener/DisconnectListener", "", "Com.Tuya.Sdk.Blelib.Connect.Listener.IDisconnectListenerInvoker")]
	public partial interface IDisconnectListener : global::Com.Tuya.Sdk.Blelib.Connect.Listener.IGattResponseListener {

		/// <summary>
		/// <para>disonnect.</para>
		/// </summary>
		/// <java-name>
		/// onDisconnected
		/// </java-name>
		[Register ("onDisconnected", "()V", "GetOnDisconnectedHandler:Com.Tuya.Sdk.Blelib.Connect.Listener.IDisconnectListenerInvoker, ZalsaTor.Droid.Tuya")]
		void OnDisconnected ();
	}
}
