/*
 * Declares one Java log callback that takes an int and two strings, per
 * (ILjava/lang/String;Ljava/lang/String;)V; the Register attribute maps the .NET name Log to the
 * lowercase Java method log.
 */
using System;
using Android.Runtime;

namespace Com.Tuya.Smart.Android.Common.Utils.Log
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.smart.android.common.utils.log']/interface[@name='ILogInterception']"
	[Register ("com/tuya/smart/android/common/utils/log/ILogInterception", "", "Com.Tuya.Smart.Android.Common.Utils.Log.ILogInterceptionInvoker")]
	public partial interface ILogInterception : IJavaObject, IDisposable {
		
		[Register ("log", "(ILjava/lang/String;Ljava/lang/String;)V", "GetLog_ILjava_lang_String_Ljava_lang_String_Handler:Com.Tuya.Smart.Android.Common.Utils.Log.ILogInterceptionInvoker, ZalsaTor.Droid.Tuya")]
		void Log (int p0, string p1, string p2);

	}
}
