using System;
using Android.Runtime;

namespace Com.Tuya.Sdk.Blelib.Utils.Proxy {

	/// <java-name>
	/// com/tuya/sdk/blelib/utils/proxy/ProxyInterceptor
	/// </java-name>
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/utils/proxy/ProxyInterceptor", "", "Com.Tuya.Sdk.Blelib.Utils.Proxy.IProxyInterceptorInvoker")]
	public partial interface IProxyInterceptor : global::Android.Runtime.IJavaObject {

		/// <java-name>
		/// onIntercept
		/// </java-name>
		[Register ("onIntercept", "(Ljava/lang/Object;Ljava/lang/reflect/Method;[Ljava/lang/Object;)Z", "GetOnIntercept_Ljava_lang_Object_Ljava_lang_reflect_Method_arrayLjava_lang_Object_Handler:Com.Tuya.Sdk.Blelib.Utils.Proxy.IProxyInterceptorInvoker, ZalsaTor.Droid.Tuya")]
		bool OnIntercept (global::Java.Lang.Object p0, global::Java.Lang.Reflect.Method p1, global::Java.Lang.Object[] p2);
	}
}
