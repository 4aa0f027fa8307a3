/*
 * Declares one Java log callback; the JNI signature (ILjava/lang/String;II)V maps to an int, a
 * string and two ints and returns void, the same signature that HardwareLog has in
 * ITransferAidlInterface.
 */
using System;
using Android.Runtime;

namespace Com.Tuya.Sdk.Hardware.Api
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.sdk.hardware.api']/interface[@name='IHardwareLogListener']"
	[Register ("com/tuya/sdk/hardware/api/IHardwareLogListener", "", "Com.Tuya.Sdk.Hardware.Api.IHardwareLogListenerInvoker")]
	public partial interface IHardwareLogListener : IJavaObject {
		
		[Register ("hardwareLog", "(ILjava/lang/String;II)V", "GetHardwareLog_ILjava_lang_String_IIHandler:Com.Tuya.Sdk.Hardware.Api.IHardwareLogListenerInvoker, ZalsaTor.Droid.Tuya")]
		void HardwareLog (int p0, string p1, int p2, int p3);

	}
}
