using Android.Runtime;

namespace Com.Tuya.Sdk.Blelib.Receiver {
	/// <java-name>
	/// com/tuya/sdk/blelib/receiver/IReceiverDispatcher
	/// </java-name>
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/receiver/IReceiverDispatcher", "", "Com.Tuya.Sdk.Blelib.Receiver.IReceiverDispatcherInvoker")]
	public partial interface IReceiverDispatcher : global::Android.Runtime.IJavaObject {

		/// <java-name>
		/// getListeners
		/// </java-name>
		[Register ("getListeners", "(Ljava/lang/Class;)Ljava/util/List;", "GetGetListeners_Ljava_lang_Class_Handler:Com.Tuya.Sdk.Blelib.Receiver.IReceiverDispatcherInvoker, ZalsaTor.Droid.Tuya")]
		global::System.Collections.Generic.IList<global::Com.Tuya.Sdk.Blelib.Receiver.Listener.BluetoothReceiverListener> GetListeners (global::Java.Lang.Class p0);
	}
}
