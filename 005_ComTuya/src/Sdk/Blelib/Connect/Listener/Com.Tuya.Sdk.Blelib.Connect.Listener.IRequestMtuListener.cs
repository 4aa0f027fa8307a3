using Android.Runtime;

namespace Com.Tuya.Sdk.Blelib.Connect.Listener {
	/// <summary>
	/// <para>Interface requesting mtu information use for callbacks invoked.</para>
	/// </summary>
	/// <java-name>
	/// com/tuya/sdk/blelib/connect/listener/RequestMtuListener
	/// </java-name>
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/connect/listener/RequestMtuListener", "", "Com.Tuya.Sdk.Blelib.Connect.Listener.IRequestMtuListenerInvoker")]
	public partial interface IRequestMtuListener : global::Com.Tuya.Sdk.Blelib.Connect.Listener.IGattResponseListener {

		/// <summary>
		/// <para>Callback indicating the MTU for a given device connection has changed.</para>
		/// </summary>
		/// <java-name>
		/// onMtuChanged
		/// </java-name>
		[Register ("onMtuChanged", "(II)V", "GetOnMtuChanged_IIHandler:Com.Tuya.Sdk.Blelib.Connect.Listener.IRequestMtuListenerInvoker, ZalsaTor.Droid.Tuya")]
		void OnMtuChanged (int p0, int p1);
	}
}
