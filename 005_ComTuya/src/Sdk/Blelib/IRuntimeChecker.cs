using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Sdk.Blelib {
    partial interface IRuntimeChecker {}

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.sdk.blelib']/interface[@name='RuntimeChecker']"
    [Register ("com/tuya/sdk/blelib/RuntimeChecker", "", "Com.Tuya.Sdk.Blelib.IRuntimeCheckerInvoker")]
    public partial interface IRuntimeChecker : IJavaObject {

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/interface[@name='RuntimeChecker']/method[@name='checkRuntime' and count(parameter)=0]"
        [Register ("checkRuntime", "()V", "GetCheckRuntimeHandler:Com.Tuya.Sdk.Blelib.IRuntimeCheckerInvoker, ZalsaTor.Droid.Tuya")]
        void CheckRuntime ();
    }
}
