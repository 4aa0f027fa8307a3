/*
 * Interceptor of proxied client calls (com.calrebex build).
 */
using Android.Runtime;

namespace Com.Calrebex.Sdk.Blelib.Utils.Proxy {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.calrebex.sdk.blelib.utils.proxy']/interface[@name='ProxyInterceptor']"
	[global::Android.Runtime.Register ("com/calrebex/sdk/blelib/utils/proxy/ProxyInterceptor", "", "Com.Calrebex.Sdk.Blelib.Utils.Proxy.IProxyInterceptorInvoker")]
	public partial interface IProxyInterceptor : global::Android.Runtime.IJavaObject {
	}
}
