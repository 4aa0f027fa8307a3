/*
 * Wraps the Java class com/tuya/sdk/blelib/ContextAgent so managed code can reach its shared
 * instance and read or set its Android Context. Calls from .NET go through the cached `_members`
 * lookup into Java. The static `n_` callbacks carry calls the other way, when Java invokes
 * getContext or setContext on an object backed by a managed subclass that overrides `Context`.
 */
using Android.Runtime;
using Android.Content;
using Java.Interop;
using System;
using Java.Lang;

namespace Com.Tuya.Sdk.Blelib
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='ContextAgent']"
	[global::Android.Runtime.Register ("com/tuya/sdk/blelib/ContextAgent", DoNotGenerateAcw=true)]
	public class ContextAgent : global::Java.Lang.Object {
		/// <summary>
		/// Caches the Java class handle and the method IDs, keyed by the name-plus-signature
		/// strings used below; every member of this class goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tuya/sdk/blelib/ContextAgent", typeof (ContextAgent));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with `ThresholdType`, lets the base class tell a call on exactly this type from
		/// one on a managed subclass, so it can pick non-virtual or virtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; `transfer` says whether this
		/// wrapper takes over the reference.
		/// </summary>
		protected ContextAgent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate cb_getContext;
		/// <summary>
		/// The delegate is built on the first call and reused afterwards, so the native
		/// registration gets one stable delegate.
		/// </summary>
		static Delegate GetGetContextHandler ()
		{
			if (cb_getContext == null)
				cb_getContext = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetContext);
			return cb_getContext;
		}

		static IntPtr n_GetContext (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the `this` reference belongs to the JNI caller, so it must not be
			// released here.
			global::Com.Tuya.Sdk.Blelib.ContextAgent __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.ContextAgent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java receives a new local reference that it owns.
			return JNIEnv.ToLocalJniHandle (__this.Context);
		}

		static Delegate cb_setContext_Landroid_content_Context_;
		static Delegate GetSetContext_Landroid_content_Context_Handler ()
		{
			if (cb_setContext_Landroid_content_Context_ == null)
				cb_setContext_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetContext_Landroid_content_Context_);
			return cb_setContext_Landroid_content_Context_;
		}

		static void n_SetContext_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			global::Com.Tuya.Sdk.Blelib.ContextAgent __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.ContextAgent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Context handle is wrapped without taking ownership, for the same reason as the
			// `this` reference above.
			global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
			__this.Context = p0;
		}

		public static unsafe global::Com.Tuya.Sdk.Blelib.ContextAgent Instance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='ContextAgent']/method[@name='getInstance' and count(parameter)=0]"
			[Register ("getInstance", "()Lcom/tuya/sdk/blelib/ContextAgent;", "")]
			get {
				// The key is the name joined to the exact JNI signature, and the lookup fails if
				// it differs from the Java declaration.
				const string __id = "getInstance.()Lcom/tuya/sdk/blelib/ContextAgent;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// TransferLocalRef hands the returned local reference to the wrapper, which
				// releases it.
				return global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.ContextAgent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		public virtual unsafe global::Android.Content.Context? Context {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='ContextAgent']/method[@name='getContext' and count(parameter)=0]"
			[Register ("getContext", "()Landroid/content/Context;", "GetGetContextHandler")]
			get {
				const string __id = "getContext.()Landroid/content/Context;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='ContextAgent']/method[@name='setContext' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
			[Register ("setContext", "(Landroid/content/Context;)V", "GetSetContext_Landroid_content_Context_Handler")]
			set {
				const string __id = "setContext.(Landroid/content/Context;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is passed as a zero handle, which Java receives as null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps `value` from being collected before the Java call has finished using
					// its handle.
					GC.KeepAlive (value);
				}
			}
		}

	}
}
