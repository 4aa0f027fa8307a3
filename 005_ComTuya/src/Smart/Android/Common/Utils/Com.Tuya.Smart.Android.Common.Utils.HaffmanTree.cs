/*
 * Lets managed code construct the Java HaffmanTree class and call its haffman and main methods,
 * and lets Java call back into a managed override of Haffman. Outbound, Haffman copies both
 * managed arrays into new Java arrays, invokes Java, then copies the arrays back so that in-place
 * changes reach the caller. Inbound, the runtime uses the handler named in the Register attribute
 * to reach n_Haffman, which copies in the opposite direction. All lookups go through the static
 * _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Smart.Android.Common.Utils {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='HaffmanTree']"
	[global::Android.Runtime.Register ("com/tuya/smart/android/common/utils/HaffmanTree", DoNotGenerateAcw=true)]
	public class HaffmanTree : global::Java.Lang.Object {
		static Delegate? cb_haffman_arrayIarrayLcom_tuya_smart_android_common_utils_HaffmanTree_HaffNode_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on Haffman names this method, and the runtime calls it when a
		/// managed subclass overrides Haffman. The delegate is built once and cached in the field
		/// above. JNINativeWrapper.CreateDelegate wraps it so that a managed exception is raised in
		/// Java rather than unwinding through native frames.
		/// </summary>
		static Delegate GetHaffman_arrayIarrayLcom_tuya_smart_android_common_utils_HaffmanTree_HaffNode_Handler ()
		{
			if (cb_haffman_arrayIarrayLcom_tuya_smart_android_common_utils_HaffmanTree_HaffNode_ is null)
				cb_haffman_arrayIarrayLcom_tuya_smart_android_common_utils_HaffmanTree_HaffNode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Haffman_arrayIarrayLcom_tuya_smart_android_common_utils_HaffmanTree_HaffNode_);
			return cb_haffman_arrayIarrayLcom_tuya_smart_android_common_utils_HaffmanTree_HaffNode_;
		}

		static void n_Haffman_arrayIarrayLcom_tuya_smart_android_common_utils_HaffmanTree_HaffNode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_weight, IntPtr native_nodes)
		{
			HaffmanTree? __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Common.Utils.HaffmanTree> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer is used because the Java caller still owns these references. The
			// arrays are copies, so the override works on managed data only.
			int[]? weight = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_weight, JniHandleOwnership.DoNotTransfer, typeof (int));
			global::Com.Tuya.Smart.Android.Common.Utils.HaffmanTree.HaffNode[]? nodes = (global::Com.Tuya.Smart.Android.Common.Utils.HaffmanTree.HaffNode[]?) global::Android.Runtime.JNIEnv.GetArray (native_nodes, JniHandleOwnership.DoNotTransfer, typeof (global::Com.Tuya.Smart.Android.Common.Utils.HaffmanTree.HaffNode));
			__this!.Haffman (weight!, nodes!);
			// The arrays are copied back element by element so that whatever the override wrote,
			// for example a new node stored in nodes[0], is seen by the Java caller that passed
			// the arrays.
			if (weight is not null)
				global::Android.Runtime.JNIEnv.CopyArray (weight, native_weight);
			if (nodes is not null)
				global::Android.Runtime.JNIEnv.CopyArray<global::Com.Tuya.Smart.Android.Common.Utils.HaffmanTree.HaffNode> (nodes, native_nodes);
		}
#pragma warning restore 0169

		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected HaffmanTree (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(I)V", "")]
		public unsafe HaffmanTree (int n) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			try {
				// (I)V is the JNI form of a constructor taking one int. The single stack-allocated
				// argument is used both to pick the Java constructor and to run it.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (n);
				global::Java.Interop.JniObjectReference o;
				o = _members.InstanceMethods.StartCreateInstance ("(I)V", ((object) this).GetType (), __args);
				SetHandle (o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(I)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='HaffmanTree']/method[@name='haffman' and count(parameter)=2 and parameter[1][@type='int[]'] and parameter[2][@type='com.tuya.smart.android.common.utils.HaffmanTree.HaffNode[]']]"
		[global::Android.Runtime.Register ("haffman", "([I[Lcom/tuya/smart/android/common/utils/HaffmanTree$HaffNode;)V", "GetHaffman_arrayIarrayLcom_tuya_smart_android_common_utils_HaffmanTree_HaffNode_Handler")]
		public virtual unsafe void Haffman (int[]? weight, global::Com.Tuya.Smart.Android.Common.Utils.HaffmanTree.HaffNode[]? nodes)
		{
			// NewArray copies the managed contents into fresh Java arrays; with weight = {5, 1,
			// 3}, Java receives an int[3] holding the same three values.
			IntPtr native_weight = global::Android.Runtime.JNIEnv.NewArray (weight);
			IntPtr native_nodes = global::Android.Runtime.JNIEnv.NewArray<global::Com.Tuya.Smart.Android.Common.Utils.HaffmanTree.HaffNode> (nodes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_weight);
				__args [1] = new JniArgumentValue (native_nodes);
				// For a plain HaffmanTree this is a virtual Java call. For a managed subclass, the
				// Java implementation is called non-virtually, so an override that calls base does
				// not loop back into itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("haffman.([I[Lcom/tuya/smart/android/common/utils/HaffmanTree$HaffNode;)V", this, __args);
			} finally {
				// This runs even if Java throws: the Java arrays are copied back into the caller's
				// arrays and their local references are freed. A null argument skips this step.
				if (weight != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_weight, weight);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_weight);
				}
				if (nodes != null) {
					global::Android.Runtime.JNIEnv.CopyArray<global::Com.Tuya.Smart.Android.Common.Utils.HaffmanTree.HaffNode> (native_nodes, nodes);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_nodes);
				}

				GC.KeepAlive (weight);
				GC.KeepAlive (nodes);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='HaffmanTree']/method[@name='main' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
		[global::Android.Runtime.Register ("main", "([Ljava/lang/String;)V", "")]
		public static unsafe void Main (string[]? args)
		{
			IntPtr native_args = global::Android.Runtime.JNIEnv.NewArray (args);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_args);
				// main is static, so no instance is needed. args is still copied back in the
				// finally block because Java can replace array slots even though the strings
				// themselves cannot change.
				_members.StaticMethods.InvokeVoidMethod ("main.([Ljava/lang/String;)V", __args);
			} finally {
				if (args != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_args, args);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_args);
				}

				GC.KeepAlive (args);
			}
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tuya/smart/android/common/utils/HaffmanTree", typeof (HaffmanTree));

		// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.smart.android.common.utils']/class[@name='HaffmanTree']/class[@name='HaffNode']"
		[global::Android.Runtime.Register ("com/tuya/smart/android/common/utils/HaffmanTree$HaffNode", DoNotGenerateAcw=true)]
		public class HaffNode : global::Java.Lang.Object {
			internal new static nint class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override nint ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// This is the only constructor and it is protected, so outside a subclass, managed
			/// code obtains HaffNode objects by wrapping existing Java ones, such as entries of
			/// nodes after Haffman copies them back.
			/// </summary>
			protected HaffNode (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
			static readonly new global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tuya/smart/android/common/utils/HaffmanTree$HaffNode", typeof (HaffNode));
		}
	}
}
