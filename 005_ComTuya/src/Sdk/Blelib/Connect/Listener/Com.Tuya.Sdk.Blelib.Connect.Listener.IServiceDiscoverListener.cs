using Android.Runtime;

namespace Com.Tuya.Sdk.Blelib.Connect.Listener {
	/// <summary>
	/// <para>Service Discovery Listener</para>
	/// </summary>
	/// <java-name>
	/// com/tuya/sdk/blelib/connect/listener/ServiceDiscoverListener
	/// </java-name>
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/connect/listener/ServiceDiscoverListener", "", "Com.Tuya.Sdk.Blelib.Connect.Listener.IServiceDiscoverListenerInvoker")]
	public partial interface IServiceDiscoverListener : global::Com.Tuya.Sdk.Blelib.Connect.Listener.IGattResponseListener {

		/// <summary>
		/// <para>Callback invoked when the list of remote services, characteristics and descriptors for the remote device have been updated, ie new services have been discovered.</para>
		/// </summary>
		/// <java-name>
		/// onServicesDiscovered
		/// </java-name>
		[Register ("onServicesDiscovered", "(ILcom/tuya/sdk/blelib/model/BleGattProfile;)V", "GetOnServicesDiscovered_ILcom_tuya_sdk_blelib_model_BleGattProfile_Handler:Com.Tuya.Sdk.Blelib.Connect.Listener.IServiceDiscoverListenerInvoker, ZalsaTor.Droid.Tuya")]
		void OnServicesDiscovered (int p0, global::Com.Tuya.Sdk.Blelib.Model.BleGattProfile p1);
	}
}
