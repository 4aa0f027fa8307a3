/*
 * Reports service connection changes through two parameterless Java callbacks, each with the
 * signature ()V; listeners of this type are passed to RegisterTCPServiceStatusListener and
 * UnRegisterTCPServiceStatusListener in ITuyaHardwareService.
 */
using Android.Runtime;

namespace Com.Tuya.Sdk.Hardware.Api
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tuya.sdk.hardware.api']/interface[@name='IServiceStatusListener']"
	[Register ("com/tuya/sdk/hardware/api/IServiceStatusListener", "", "Com.Tuya.Sdk.Hardware.Api.IServiceStatusListenerInvoker")]
	public partial interface IServiceStatusListener : IJavaObject {
		
		[Register ("onServiceConnected", "()V", "GetOnServiceConnectedHandler:Com.Tuya.Sdk.Hardware.Api.IServiceStatusListenerInvoker, ZalsaTor.Droid.Tuya")]
		void OnServiceConnected ();

		[Register ("onServiceDisconnected", "()V", "GetOnServiceDisconnectedHandler:Com.Tuya.Sdk.Hardware.Api.IServiceStatusListenerInvoker, ZalsaTor.Droid.Tuya")]
		void OnServiceDisconnected ();

	}
}
