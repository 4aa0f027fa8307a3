/*
 * Managed implementation of IDevResponseListener behind the DevResponse and DevUpdate events of
 * DevTranfserServiceBinder: Java calls onDevResponse / onDevUpdate on it, and it raises the handlers
 * added through those events with the call's arguments.
 */
using System;
using Android.Runtime;

namespace Com.Tuya.Sdk.Hardware.Api {

	/// <summary>
	/// Wraps the one HResponse argument of OnDevResponse so an EventHandler&lt;T&gt; can carry it;
	/// P0 exposes it read-only.
	/// </summary>
	public class DevResponseEventArgs : global::System.EventArgs {

		public DevResponseEventArgs (global::Com.Tuya.Sdk.Hardware.Bean.HResponse p0)
		{
			this.p0 = p0;
		}

		global::Com.Tuya.Sdk.Hardware.Bean.HResponse p0;
		public global::Com.Tuya.Sdk.Hardware.Bean.HResponse P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Carries both OnDevUpdate arguments unchanged: P0 is the gateway bean and P1 the flag, in the
	/// order Java passed them.
	/// </summary>
	public class DevUpdateEventArgs : global::System.EventArgs {

		public DevUpdateEventArgs (global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean p0, bool p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean p0;
		public global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean P0 {
			get { return p0; }
		}

		bool p1;
		public bool P1 {
			get { return p1; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/tuya/sdk/hardware/api/IDevResponseListenerImplementor")]
	internal sealed class IDevResponseListenerImplementor : global::Java.Lang.Object, IDevResponseListener {

		object sender;

		/// <summary>
		/// StartCreateInstance builds the Java peer through its no-argument constructor and
		/// FinishCreateInstance completes it on Handle; sender is stored only after that, and it is
		/// the sender every handler receives.
		/// </summary>
		public IDevResponseListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/tuya/sdk/hardware/api/IDevResponseListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<DevResponseEventArgs> OnDevResponseHandler;
		public void OnDevResponse (global::Com.Tuya.Sdk.Hardware.Bean.HResponse p0)
		{
			// Reading the field once into a local keeps the null check and the call on the same
			// delegate, even if the field is cleared between them.
			var __h = OnDevResponseHandler;
			if (__h != null)
				__h (sender, new DevResponseEventArgs (p0));
		}

		public EventHandler<DevUpdateEventArgs> OnDevUpdateHandler;
		public void OnDevUpdate (global::Com.Tuya.Smart.Android.Hardware.Bean.HgwBean p0, bool p1)
		{
			var __h = OnDevUpdateHandler;
			if (__h != null)
				__h (sender, new DevUpdateEventArgs (p0, p1));
		}

		/// <summary>
		/// True only when neither handler field holds a delegate, that is, when no handler is left
		/// on this listener.
		/// </summary>
		internal static bool __IsEmpty (IDevResponseListenerImplementor value)
		{
			return value.OnDevResponseHandler == null && value.OnDevUpdateHandler == null;
		}
	}
}
