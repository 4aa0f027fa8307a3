using Android.Runtime;

namespace Com.Tuya.Sdk.Hardware.Api {
	/// <java-name>
	/// com/tuya/sdk/hardware/api/IDevFindListener
	/// </java-name>
	[global::Android.Runtime.Register ("com/tuya/sdk/hardware/api/IDevFindListener", "", "Com.Tuya.Sdk.Hardware.Api.IDevFindListenerInvoker")]
	public partial interface IDevFindListener : global::Android.Runtime.IJavaObject {

		/// <java-name>
		/// onFind
		/// </java-name>
		[Register ("onFind", "(Ljava/util/List;)V", "GetOnFind_Ljava_util_List_Handler:Com.Tuya.Sdk.Hardware.Api.IDevFindListenerInvoker, ZalsaTor.Droid.Tuya")]
		void OnFind (global::System.Collections.Generic.IList<global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean> p0);
	}
}
