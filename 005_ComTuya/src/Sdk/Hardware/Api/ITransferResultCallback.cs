/*
 * Reports the outcome of a Control call, as ITuyaHardwareService.Control and
 * ITransferModel.Control both take this callback as their last argument.
 */
using System;
using Android.Runtime;

namespace Com.Tuya.Sdk.Hardware.Api
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.sdk.hardware.api']/interface[@name='ITransferResultCallback']"
	[Register ("com/tuya/sdk/hardware/api/ITransferResultCallback", "", "Com.Tuya.Sdk.Hardware.Api.ITransferResultCallbackInvoker")]
	public partial interface ITransferResultCallback : IJavaObject, IDisposable {
		
		/// <summary>
		/// Both arguments cross as Java strings, per (Ljava/lang/String;Ljava/lang/String;)V; what
		/// each one holds is decided by the Java caller, not here.
		/// </summary>
		[Register ("onError", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnError_Ljava_lang_String_Ljava_lang_String_Handler:Com.Tuya.Sdk.Hardware.Api.ITransferResultCallbackInvoker, ZalsaTor.Droid.Tuya")]
		void OnError (string p0, string p1);

		[Register ("onSuccess", "()V", "GetOnSuccessHandler:Com.Tuya.Sdk.Hardware.Api.ITransferResultCallbackInvoker, ZalsaTor.Droid.Tuya")]
		void OnSuccess ();

	}
}
