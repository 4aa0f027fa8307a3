/*
 * Lets C# call three Java classes through JNI: TuyaExecutor with its nested TuyaRunable,
 * HardwareUtil, and ServiceUtil. Every outbound call follows one path. Managed arguments become
 * JNI values (handles, new Java arrays or strings), and the Java method is found by a
 * "name.signature" key in the class's static _members table and invoked. The result is then
 * wrapped or copied back into a managed value, and temporary local references are released. For
 * TuyaExecutor's virtual members the path also runs the other way: a cached delegate lets Java
 * call an n_ method, which finds the managed peer and calls its possibly overridden C# member.
 */
using System;
using System.Runtime;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Smart.Android.Common.Task
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.smart.android.common.task']/class[@name='TuyaExecutor']"
    [global::Android.Runtime.Register ("com/tuya/smart/android/common/task/TuyaExecutor", DoNotGenerateAcw=true)]
    public class TuyaExecutor : global::Java.Lang.Object
    {
        /// <summary>
        /// Holds the delegate Java calls when a managed subclass overrides ExecutorService. It is
        /// created once, on first request, and kept in a static field so it stays reachable for as
        /// long as native code may call it. Each cb_ field below follows the same rule for its own
        /// member.
        /// </summary>
        static Delegate? cb_getExecutorService;
        static Delegate? cb_getTuyaExecutorService;
        static Delegate? cb_excutorCallerRunsPolicy_Ljava_lang_Runnable_;
        static Delegate? cb_excutorDiscardOldestPolicy_Ljava_lang_Runnable_;
        static Delegate? cb_excutorDiscardPolicy_Ljava_lang_Runnable_;
        /// <summary>
        /// The only instance callback besides the two getters that takes no Runnable, so its
        /// delegate has just the env and instance handles.
        /// </summary>
        static Delegate? cb_onDestroy;
        static Delegate? cb_submitCallerRunsPolicy_Ljava_lang_Runnable_;
        static Delegate? cb_submitDiscardOldestPolicy_Ljava_lang_Runnable_;
        static Delegate? cb_submitDiscardPolicy_Ljava_lang_Runnable_;

        /// <summary>
        /// JNI class handle read from _members. The new modifier hides Java.Lang.Object's
        /// class_ref, so TuyaExecutor.class_ref names this Java class rather than java/lang/Object.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Points the base Java.Lang.Object at this class's member table. InvokeVirtual* calls can
        /// then compare the runtime type with ManagedPeerType and make a non-virtual Java call when
        /// a managed subclass reaches the base. This keeps base.Member() from looping back into its
        /// own override.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, marks the Java class and managed type of this wrapper
        /// level, which the runtime uses when choosing between virtual and non-virtual dispatch.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists, such as the result of
        /// Instance; transfer says whether this wrapper takes over the passed reference.
        /// </summary>
        protected TuyaExecutor (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Named in the Register attribute on ExecutorService; the runtime calls it while
        /// registering a managed subclass's native methods, and the null check means only the first
        /// call creates the delegate.
        /// </summary>
        static Delegate GetGetExecutorServiceHandler ()
        {
            // CreateDelegate wraps n_GetExecutorService so a managed exception thrown by the
            // callback is caught at the JNI boundary instead of unwinding through Java frames.
            if (cb_getExecutorService == null)
                cb_getExecutorService = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExecutorService);
            return cb_getExecutorService;
        }

        /// <summary>
        /// Entry point when Java calls getExecutorService on an object whose managed type overrides
        /// ExecutorService. DoNotTransfer is used because native__this still belongs to the Java
        /// caller, and GetObject returns the existing managed peer.
        /// </summary>
        static IntPtr n_GetExecutorService (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tuya.Smart.Android.Common.Task.TuyaExecutor __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Common.Task.TuyaExecutor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // ToLocalJniHandle gives Java a new local reference to the returned service, or zero
            // when the property returned null.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ExecutorService);
        }

        /// <summary>
        /// Reads getExecutorService through JNI and returns it as an IExecutorService wrapper, or
        /// null when Java returns null.
        /// </summary>
        public unsafe virtual global::Java.Util.Concurrent.IExecutorService? ExecutorService {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.task']/class[@name='TuyaExecutor']/method[@name='getExecutorService' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getExecutorService", "()Ljava/util/concurrent/ExecutorService;", "GetGetExecutorServiceHandler")]
            get {
                // Key the member table uses to find and cache the jmethodID. It must match the
                // Register signature character for character, or the lookup fails on first call.
                const string __id = "getExecutorService.()Ljava/util/concurrent/ExecutorService;";
				try {
					// Virtual dispatch by default; when this object is a managed subclass calling
					// the base, the member table makes the call non-virtual to the Java
					// implementation.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets the wrapper take over and release the local reference
					// the call returned; a zero handle yields null.
					return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IExecutorService> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Static, so the Register attribute names no handler and there is no cb_ field: a managed
        /// subclass cannot override it. Every read makes a fresh JNI call to getInstance.
        /// </summary>
        public static unsafe global::Com.Tuya.Smart.Android.Common.Task.TuyaExecutor? Instance {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.task']/class[@name='TuyaExecutor']/method[@name='getInstance' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getInstance", "()Lcom/tuya/smart/android/common/task/TuyaExecutor;", "")]
            get {
                const string __id = "getInstance.()Lcom/tuya/smart/android/common/task/TuyaExecutor;";
				try {
					// StaticMethods needs no receiver, and the argument pointer is null because
					// getInstance takes no parameters.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Common.Task.TuyaExecutor> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Same lazy, create-once pattern as GetGetExecutorServiceHandler, serving overrides of
        /// TuyaExecutorService.
        /// </summary>
        static Delegate GetGetTuyaExecutorServiceHandler ()
        {
            if (cb_getTuyaExecutorService == null)
                cb_getTuyaExecutorService = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTuyaExecutorService);
            return cb_getTuyaExecutorService;
        }

        /// <summary>
        /// Java-to-managed entry for getTuyaExecutorService; the returned wrapper's handle is
        /// converted to a new local reference for the Java caller.
        /// </summary>
        static IntPtr n_GetTuyaExecutorService (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tuya.Smart.Android.Common.Task.TuyaExecutor __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Common.Task.TuyaExecutor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.TuyaExecutorService);
        }

        /// <summary>
        /// Same call shape as ExecutorService but bound to getTuyaExecutorService; both map to the
        /// Java type java.util.concurrent.ExecutorService.
        /// </summary>
        public unsafe virtual global::Java.Util.Concurrent.IExecutorService? TuyaExecutorService {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.task']/class[@name='TuyaExecutor']/method[@name='getTuyaExecutorService' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getTuyaExecutorService", "()Ljava/util/concurrent/ExecutorService;", "GetGetTuyaExecutorServiceHandler")]
            get {
                const string __id = "getTuyaExecutorService.()Ljava/util/concurrent/ExecutorService;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IExecutorService> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Built from an Action because the Java method returns void; the third IntPtr carries the
        /// Runnable argument.
        /// </summary>
        static Delegate GetExcutorCallerRunsPolicy_Ljava_lang_Runnable_Handler ()
        {
            if (cb_excutorCallerRunsPolicy_Ljava_lang_Runnable_ == null)
                cb_excutorCallerRunsPolicy_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ExcutorCallerRunsPolicy_Ljava_lang_Runnable_);
            return cb_excutorCallerRunsPolicy_Ljava_lang_Runnable_;
        }

        /// <summary>
        /// Java calls this when a managed override of ExcutorCallerRunsPolicy exists; both handles
        /// are borrowed from the caller, hence DoNotTransfer.
        /// </summary>
        static void n_ExcutorCallerRunsPolicy_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_runnable)
        {
            global::Com.Tuya.Smart.Android.Common.Task.TuyaExecutor __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Common.Task.TuyaExecutor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // A zero native_runnable gives a null runnable, which reaches the override unchanged.
            // A Java Runnable with no managed peer comes back as an interface invoker around the
            // Java object.
            global::Java.Lang.IRunnable? runnable = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_runnable, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.ExcutorCallerRunsPolicy (runnable);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.task']/class[@name='TuyaExecutor']/method[@name='excutorCallerRunsPolicy' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
        [global::Android.Runtime.Register ("excutorCallerRunsPolicy", "(Ljava/lang/Runnable;)V", "GetExcutorCallerRunsPolicy_Ljava_lang_Runnable_Handler")]
        public virtual unsafe void ExcutorCallerRunsPolicy (global::Java.Lang.IRunnable? runnable)
        {
            // The V at the end of the signature marks a void return, which is why the void invoke
            // method is used.
            const string __id = "excutorCallerRunsPolicy.(Ljava/lang/Runnable;)V";
            try {
                // One-slot argument buffer on the stack; it lives only for this call and must not
                // be stored elsewhere.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Null becomes IntPtr.Zero, which Java receives as null. A non-null runnable must
                // also be a Java.Lang.Object: an IRunnable implemented on another base type makes
                // this cast throw InvalidCastException before any Java call happens.
                __args [0] = new JniArgumentValue (runnable == null ? IntPtr.Zero : ((global::Java.Lang.Object) runnable).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps runnable reachable until Java returns, so a finalizer cannot release its
                // handle while Java is still using it.
                global::System.GC.KeepAlive (runnable);
            }
        }

        /// <summary>
        /// Cached handler for the discard-oldest variant; it has the same shape as the caller-runs
        /// handler, with only the target method different.
        /// </summary>
        static Delegate GetExcutorDiscardOldestPolicy_Ljava_lang_Runnable_Handler ()
        {
            if (cb_excutorDiscardOldestPolicy_Ljava_lang_Runnable_ == null)
                cb_excutorDiscardOldestPolicy_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ExcutorDiscardOldestPolicy_Ljava_lang_Runnable_);
            return cb_excutorDiscardOldestPolicy_Ljava_lang_Runnable_;
        }

        /// <summary>
        /// Forwards a Java call of excutorDiscardOldestPolicy to the managed method, which may be
        /// an override.
        /// </summary>
        static void n_ExcutorDiscardOldestPolicy_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_runnable)
        {
            global::Com.Tuya.Smart.Android.Common.Task.TuyaExecutor __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Common.Task.TuyaExecutor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            global::Java.Lang.IRunnable? runnable = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_runnable, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.ExcutorDiscardOldestPolicy (runnable);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.task']/class[@name='TuyaExecutor']/method[@name='excutorDiscardOldestPolicy' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
        [global::Android.Runtime.Register ("excutorDiscardOldestPolicy", "(Ljava/lang/Runnable;)V", "GetExcutorDiscardOldestPolicy_Ljava_lang_Runnable_Handler")]
        public virtual unsafe void ExcutorDiscardOldestPolicy (global::Java.Lang.IRunnable? runnable)
        {
            // Signature key for excutorDiscardOldestPolicy; it must stay in step with the Register
            // attribute above.
            const string __id = "excutorDiscardOldestPolicy.(Ljava/lang/Runnable;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The same null-to-zero mapping and Java.Lang.Object cast rule as
                // ExcutorCallerRunsPolicy.
                __args [0] = new JniArgumentValue (runnable == null ? IntPtr.Zero : ((global::Java.Lang.Object) runnable).Handle);
                // Returns once the Java method returns; how the task is queued or dropped is
                // decided entirely by the Java implementation.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Holds runnable alive across the Java call, for the same reason as in
                // ExcutorCallerRunsPolicy.
                global::System.GC.KeepAlive (runnable);
            }
        }

        /// <summary>
        /// Handler for the discard variant, created at most once and reused for every later
        /// registration.
        /// </summary>
        static Delegate GetExcutorDiscardPolicy_Ljava_lang_Runnable_Handler ()
        {
            if (cb_excutorDiscardPolicy_Ljava_lang_Runnable_ == null)
                cb_excutorDiscardPolicy_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ExcutorDiscardPolicy_Ljava_lang_Runnable_);
            return cb_excutorDiscardPolicy_Ljava_lang_Runnable_;
        }

        /// <summary>
        /// Same borrowed-handle rule: neither native__this nor native_runnable is released here.
        /// </summary>
        static void n_ExcutorDiscardPolicy_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_runnable)
        {
            global::Com.Tuya.Smart.Android.Common.Task.TuyaExecutor __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Common.Task.TuyaExecutor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            global::Java.Lang.IRunnable? runnable = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_runnable, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.ExcutorDiscardPolicy (runnable);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.task']/class[@name='TuyaExecutor']/method[@name='excutorDiscardPolicy' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
        [global::Android.Runtime.Register ("excutorDiscardPolicy", "(Ljava/lang/Runnable;)V", "GetExcutorDiscardPolicy_Ljava_lang_Runnable_Handler")]
        public virtual unsafe void ExcutorDiscardPolicy (global::Java.Lang.IRunnable? runnable)
        {
            // Signature key for excutorDiscardPolicy, matched against the Register attribute.
            const string __id = "excutorDiscardPolicy.(Ljava/lang/Runnable;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null runnable is passed through as a Java null rather than rejected here.
                __args [0] = new JniArgumentValue (runnable == null ? IntPtr.Zero : ((global::Java.Lang.Object) runnable).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Must stay in finally so the runnable remains reachable even when the Java call
                // throws.
                global::System.GC.KeepAlive (runnable);
            }
        }

        /// <summary>
        /// Uses Action&lt;IntPtr, IntPtr&gt; because onDestroy takes no arguments; only the env and
        /// instance handles arrive.
        /// </summary>
        static Delegate GetOnDestroyHandler ()
        {
            if (cb_onDestroy == null)
                cb_onDestroy = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDestroy);
            return cb_onDestroy;
        }

        static void n_OnDestroy (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tuya.Smart.Android.Common.Task.TuyaExecutor __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Common.Task.TuyaExecutor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // Runs the managed OnDestroy, which may be an override. A subclass that calls
            // base.OnDestroy reaches Java's implementation through the non-virtual path.
            __this.OnDestroy ();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.task']/class[@name='TuyaExecutor']/method[@name='onDestroy' and count(parameter)=0]"
        [global::Android.Runtime.Register ("onDestroy", "()V", "GetOnDestroyHandler")]
        public virtual unsafe void OnDestroy ()
        {
            // ()V means no parameters and no result, so no argument buffer is built.
            const string __id = "onDestroy.()V";
            try {
                // Null argument pointer for the parameterless call; the empty finally has nothing
                // to release.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        /// <summary>
        /// Handler for the submit-with-caller-runs variant; it is paired with
        /// submitCallerRunsPolicy in the Register attribute below.
        /// </summary>
        static Delegate GetSubmitCallerRunsPolicy_Ljava_lang_Runnable_Handler ()
        {
            if (cb_submitCallerRunsPolicy_Ljava_lang_Runnable_ == null)
                cb_submitCallerRunsPolicy_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SubmitCallerRunsPolicy_Ljava_lang_Runnable_);
            return cb_submitCallerRunsPolicy_Ljava_lang_Runnable_;
        }

        /// <summary>
        /// Java-to-managed entry for submitCallerRunsPolicy; the managed method runs on whichever
        /// Java thread made the call.
        /// </summary>
        static void n_SubmitCallerRunsPolicy_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_runnable)
        {
            global::Com.Tuya.Smart.Android.Common.Task.TuyaExecutor __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Common.Task.TuyaExecutor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            global::Java.Lang.IRunnable? runnable = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_runnable, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.SubmitCallerRunsPolicy (runnable);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.task']/class[@name='TuyaExecutor']/method[@name='submitCallerRunsPolicy' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
        [global::Android.Runtime.Register ("submitCallerRunsPolicy", "(Ljava/lang/Runnable;)V", "GetSubmitCallerRunsPolicy_Ljava_lang_Runnable_Handler")]
        public virtual unsafe void SubmitCallerRunsPolicy (global::Java.Lang.IRunnable? runnable)
        {
            // Signature key for submitCallerRunsPolicy; it takes one Runnable and returns void,
            // like the excutor variants.
            const string __id = "submitCallerRunsPolicy.(Ljava/lang/Runnable;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Cast and null rule as in the excutor methods: only Java.Lang.Object-based
                // runnables can be passed.
                __args [0] = new JniArgumentValue (runnable == null ? IntPtr.Zero : ((global::Java.Lang.Object) runnable).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps runnable reachable until the submit call returns to managed code.
                global::System.GC.KeepAlive (runnable);
            }
        }

        /// <summary>
        /// Lazily built handler for submitDiscardOldestPolicy.
        /// </summary>
        static Delegate GetSubmitDiscardOldestPolicy_Ljava_lang_Runnable_Handler ()
        {
            if (cb_submitDiscardOldestPolicy_Ljava_lang_Runnable_ == null)
                cb_submitDiscardOldestPolicy_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SubmitDiscardOldestPolicy_Ljava_lang_Runnable_);
            return cb_submitDiscardOldestPolicy_Ljava_lang_Runnable_;
        }

        /// <summary>
        /// Borrowed handles again; the managed peer for native__this must already exist, and the
        /// null-forgiving operator reflects that assumption.
        /// </summary>
        static void n_SubmitDiscardOldestPolicy_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_runnable)
        {
            global::Com.Tuya.Smart.Android.Common.Task.TuyaExecutor __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Common.Task.TuyaExecutor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            global::Java.Lang.IRunnable? runnable = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_runnable, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.SubmitDiscardOldestPolicy (runnable);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.task']/class[@name='TuyaExecutor']/method[@name='submitDiscardOldestPolicy' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
        [global::Android.Runtime.Register ("submitDiscardOldestPolicy", "(Ljava/lang/Runnable;)V", "GetSubmitDiscardOldestPolicy_Ljava_lang_Runnable_Handler")]
        public virtual unsafe void SubmitDiscardOldestPolicy (global::Java.Lang.IRunnable? runnable)
        {
            // Signature key for submitDiscardOldestPolicy.
            const string __id = "submitDiscardOldestPolicy.(Ljava/lang/Runnable;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Passes the runnable's JNI handle, or zero for null, as the sole argument.
                __args [0] = new JniArgumentValue (runnable == null ? IntPtr.Zero : ((global::Java.Lang.Object) runnable).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Ensures the runnable outlives the Java call.
                global::System.GC.KeepAlive (runnable);
            }
        }

        /// <summary>
        /// Lazily built handler for submitDiscardPolicy, the last of the six Runnable-taking
        /// members.
        /// </summary>
        static Delegate GetSubmitDiscardPolicy_Ljava_lang_Runnable_Handler ()
        {
            if (cb_submitDiscardPolicy_Ljava_lang_Runnable_ == null)
                cb_submitDiscardPolicy_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SubmitDiscardPolicy_Ljava_lang_Runnable_);
            return cb_submitDiscardPolicy_Ljava_lang_Runnable_;
        }

        /// <summary>
        /// Forwards Java's submitDiscardPolicy call into the managed method so an override can run.
        /// </summary>
        static void n_SubmitDiscardPolicy_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_runnable)
        {
            global::Com.Tuya.Smart.Android.Common.Task.TuyaExecutor __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Common.Task.TuyaExecutor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            global::Java.Lang.IRunnable? runnable = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_runnable, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.SubmitDiscardPolicy (runnable);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.task']/class[@name='TuyaExecutor']/method[@name='submitDiscardPolicy' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
        [global::Android.Runtime.Register ("submitDiscardPolicy", "(Ljava/lang/Runnable;)V", "GetSubmitDiscardPolicy_Ljava_lang_Runnable_Handler")]
        public virtual unsafe void SubmitDiscardPolicy (global::Java.Lang.IRunnable? runnable)
        {
            // Signature key for submitDiscardPolicy.
            const string __id = "submitDiscardPolicy.(Ljava/lang/Runnable;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A non-Java.Lang.Object runnable throws here before Java is reached.
                __args [0] = new JniArgumentValue (runnable == null ? IntPtr.Zero : ((global::Java.Lang.Object) runnable).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Final KeepAlive of the Runnable methods, with the same purpose as the others.
                global::System.GC.KeepAlive (runnable);
            }
        }

        /// <summary>
        /// Ties the JNI class name to this managed type and caches method IDs by their __id keys.
        /// It is static readonly, so all instances and every n_ callback share one table. The name
        /// string must match the Register attribute on the class.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tuya/smart/android/common/task/TuyaExecutor", typeof (TuyaExecutor));

        // Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.smart.android.common.task']/class[@name='TuyaExecutor']/class[@name='TuyaRunable']"
        [global::Android.Runtime.Register ("com/tuya/smart/android/common/task/TuyaExecutor$TuyaRunable", DoNotGenerateAcw=true)]
        public class TuyaRunable : global::Java.Lang.Object, global::Java.Lang.IRunnable
        {
            /// <summary>
            /// Delegate for Java calls of run on a managed subclass, created once by GetRunHandler.
            /// </summary>
            static Delegate? cb_run;

            /// <summary>
            /// The $ in the JNI name is how a nested Java class is written, so this handle names
            /// TuyaExecutor$TuyaRunable, not its outer class.
            /// </summary>
            internal static new IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps an existing Java TuyaRunable, for example one handed to managed code by Java.
            /// </summary>
            protected TuyaRunable (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

            // Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.smart.android.common.task']/class[@name='TuyaExecutor']/class[@name='TuyaRunable']/constructor[@name='TuyaExecutor.TuyaRunable' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.Runnable']]"
            [global::Android.Runtime.Register (".ctor", "(ILjava/lang/Runnable;)V", "")]
            public unsafe TuyaRunable (int type, global::Java.Lang.IRunnable? runnable) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Non-zero when the Java side created this object first and is now activating its
                // managed peer; in that case a second Java instance must not be made.
                if (Handle != IntPtr.Zero)
                    return;

                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                    // type goes to Java as an int by value; its meaning is set by the Java
                    // constructor.
                    __args [0] = new JniArgumentValue (type);
                    __args [1] = new JniArgumentValue (runnable == null ? IntPtr.Zero : ((global::Java.Lang.Object) runnable).Handle);
                    // Uses GetType() rather than typeof(TuyaRunable), so a managed subclass gets
                    // an instance of its own Java class. For a subclass the Java constructor has
                    // not run yet at this point.
                    var __r = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/Runnable;)V", this.GetType (), __args);
                    // Binds the handle to this wrapper before the constructor is finished, so Java
                    // calls made during construction find this managed peer; TransferLocalRef
                    // replaces the local reference with one the wrapper owns.
                    SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                    // Completes construction for the subclass case by running the Java constructor
                    // with the same arguments; when the object was made directly it has nothing
                    // left to do.
                    _members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/Runnable;)V", this, __args);
                } finally {
                    // Keeps runnable alive through both creation steps, since its handle sits in
                    // the argument buffer for each.
                    global::System.GC.KeepAlive (runnable);
                }
            }

            static Delegate GetRunHandler ()
            {
                if (cb_run == null)
                    cb_run = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Run);
                return cb_run;
            }

            /// <summary>
            /// Java calls this when a managed subclass overrides Run, for instance once the task is
            /// executed; the managed Run then runs on that Java thread.
            /// </summary>
            static void n_Run (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Tuya.Smart.Android.Common.Task.TuyaExecutor.TuyaRunable __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Common.Task.TuyaExecutor.TuyaRunable> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
                __this.Run ();
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.smart.android.common.task']/class[@name='TuyaExecutor']/class[@name='TuyaRunable']/method[@name='run' and count(parameter)=0]"
            [global::Android.Runtime.Register ("run", "()V", "GetRunHandler")]
            public virtual unsafe void Run ()
            {
                // Signature key for run; for an unsubclassed instance the Java run executes
                // directly.
                const string __id = "run.()V";
                try {
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
                } finally {
                }
            }

            /// <summary>
            /// Member table for the nested class, separate from TuyaExecutor's own _members.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tuya/smart/android/common/task/TuyaExecutor$TuyaRunable", typeof (TuyaRunable));
        }
    }
}

namespace Com.Tuya.Sdk.Hardware.Utils
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.sdk.hardware.utils']/class[@name='HardwareUtil']"
    [global::Android.Runtime.Register ("com/tuya/sdk/hardware/utils/HardwareUtil", DoNotGenerateAcw=true)]
    public class HardwareUtil : global::Java.Lang.Object
    {

        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Runtime hook for wrapping a Java HardwareUtil that already exists.
        /// </summary>
        protected HardwareUtil (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.sdk.hardware.utils']/class[@name='HardwareUtil']/constructor[@name='HardwareUtil' and count(parameter)=0]"
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe HardwareUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Java-first activation guard: when the handle is already set, no new Java object is
            // created.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // No constructor arguments, so the argument pointer is null.
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.utils']/class[@name='HardwareUtil']/method[@name='bulidTuyaFrame' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='byte[]']]"
        [global::Android.Runtime.Register ("bulidTuyaFrame", "(I[B)Lcom/tuya/smart/android/hardware/bean/TuyaFrame;", "")]
        public static unsafe global::Com.Tuya.Smart.Android.Hardware.Bean.TuyaFrame BulidTuyaFrame (int type, byte[] data)
        {
            // Copies the managed bytes into a new Java byte[] local reference; the Java method
            // works on this copy, not on data itself.
            IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (type);
                __args [1] = new JniArgumentValue (native_data);
                // Static call with the int and the array handle; the first overload's signature
                // differs from the second only in [B versus Ljava/lang/String;.
                var __rm = _members.StaticMethods.InvokeObjectMethod ("bulidTuyaFrame.(I[B)Lcom/tuya/smart/android/hardware/bean/TuyaFrame;", __args);
                // Wraps the returned TuyaFrame and takes over its local reference; a zero handle
                // gives null.
                return global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.Bean.TuyaFrame> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Copies the Java array back into data so any in-place change made by the Java
                // method shows in the caller's array, then frees the local array. It is skipped
                // for null data, where there is nothing to copy back.
                if (data != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
                }
                // Keeps data reachable until the copy-back in this finally has finished.
                global::System.GC.KeepAlive (data);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.utils']/class[@name='HardwareUtil']/method[@name='bulidTuyaFrame' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("bulidTuyaFrame", "(ILjava/lang/String;)Lcom/tuya/smart/android/hardware/bean/TuyaFrame;", "")]
        public static unsafe global::Com.Tuya.Smart.Android.Hardware.Bean.TuyaFrame BulidTuyaFrame (int type, string? data)
        {
            // Converts the string to a Java String local reference.
            IntPtr native_data = global::Android.Runtime.JNIEnv.NewString (data);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (type);
                __args [1] = new JniArgumentValue (native_data);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("bulidTuyaFrame.(ILjava/lang/String;)Lcom/tuya/smart/android/hardware/bean/TuyaFrame;", __args);
                return global::Java.Lang.Object.GetObject<global::Com.Tuya.Smart.Android.Hardware.Bean.TuyaFrame> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Frees the Java string in every case, whether the call returned or threw.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.utils']/class[@name='HardwareUtil']/method[@name='crc16' and count(parameter)=1 and parameter[1][@type='byte[]']]"
        [global::Android.Runtime.Register ("crc16", "([B)I", "")]
        public static unsafe int Crc16 (byte[] bytes)
        {
            // Same copy-in, call, copy-back pattern as the byte[] BulidTuyaFrame.
            IntPtr native_bytes = global::Android.Runtime.JNIEnv.NewArray (bytes);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_bytes);
                // Java's int arrives as a C# int with no masking or conversion; its range is
                // whatever the Java method returns.
                var __rm = _members.StaticMethods.InvokeInt32Method ("crc16.([B)I", __args);
                return __rm;
            } finally {
                // The caller's array is overwritten with the Java copy's contents before release,
                // so it ends up matching whatever the Java method left in it.
                if (bytes != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_bytes, bytes);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_bytes);
                }
                global::System.GC.KeepAlive (bytes);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.utils']/class[@name='HardwareUtil']/method[@name='crc32' and count(parameter)=1 and parameter[1][@type='byte[]']]"
        [global::Android.Runtime.Register ("crc32", "([B)I", "")]
        public static unsafe int Crc32 (byte[] bytes)
        {
            // Fresh Java copy of bytes for each call; nothing is cached between calls.
            IntPtr native_bytes = global::Android.Runtime.JNIEnv.NewArray (bytes);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_bytes);
                // Java int is signed, so a result with bit 31 set arrives negative.
                // unchecked((uint)result) restores the unsigned value; for example, -1 becomes
                // 4294967295.
                var __rm = _members.StaticMethods.InvokeInt32Method ("crc32.([B)I", __args);
                return __rm;
            } finally {
                // Copy-back and release, as in Crc16.
                if (bytes != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_bytes, bytes);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_bytes);
                }
                global::System.GC.KeepAlive (bytes);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.utils']/class[@name='HardwareUtil']/method[@name='encode' and count(parameter)=1 and parameter[1][@type='com.tuya.smart.android.hardware.bean.TuyaFrame']]"
        [global::Android.Runtime.Register ("encode", "(Lcom/tuya/smart/android/hardware/bean/TuyaFrame;)[B", "")]
        public static unsafe byte[]? Encode (global::Com.Tuya.Smart.Android.Hardware.Bean.TuyaFrame? frame)
        {
            // No local reference is created for the argument, so the finally only needs a
            // KeepAlive.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null frame reaches Java as null; a non-null frame passes its existing handle.
                __args [0] = new JniArgumentValue (frame == null ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("encode.(Lcom/tuya/smart/android/hardware/bean/TuyaFrame;)[B", __args);
                // GetArray copies the returned Java byte[] into a new managed byte[] and, with
                // TransferLocalRef, releases the local reference; a null result gives null.
                // Changing the returned array has no effect on the Java side.
                return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
                // Keeps frame reachable until the Java call is done with its handle.
                global::System.GC.KeepAlive (frame);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.utils']/class[@name='HardwareUtil']/method[@name='getRandomByMod' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
        [global::Android.Runtime.Register ("getRandomByMod", "(Ljava/lang/String;I)Ljava/lang/String;", "")]
        public static unsafe string? GetRandomByMod (string? @string, int length)
        {
            // The @ escapes the C# keyword so the parameter keeps the Java name; the string
            // becomes a Java String local reference.
            IntPtr native_string = global::Android.Runtime.JNIEnv.NewString (@string);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_string);
                // length goes to Java as an int with no range check here; zero or negative values
                // are handled only by the Java method.
                __args [1] = new JniArgumentValue (length);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("getRandomByMod.(Ljava/lang/String;I)Ljava/lang/String;", __args);
                // GetString copies the Java result into a managed string and releases the local
                // reference; a null result gives null.
                return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Frees the argument string after the call, on both the normal and the exception
                // path.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_string);
            }
        }

        /// <summary>
        /// Member table for HardwareUtil; all its methods except the constructor go through
        /// StaticMethods.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tuya/sdk/hardware/utils/HardwareUtil", typeof (HardwareUtil));
    }

    // Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.sdk.hardware.utils']/class[@name='ServiceUtil']"
    [global::Android.Runtime.Register ("com/tuya/sdk/hardware/utils/ServiceUtil", DoNotGenerateAcw=true)]
    public class ServiceUtil : global::Java.Lang.Object
    {

        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Runtime hook for wrapping an existing Java ServiceUtil.
        /// </summary>
        protected ServiceUtil (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.sdk.hardware.utils']/class[@name='ServiceUtil']/constructor[@name='ServiceUtil' and count(parameter)=0]"
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe ServiceUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Same Java-first guard as the HardwareUtil constructor.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Creates the Java object in two steps with no arguments; SetHandle between them
                // binds the handle to this wrapper.
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.hardware.utils']/class[@name='ServiceUtil']/method[@name='startForegroundService' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.content.Intent']]"
        [global::Android.Runtime.Register ("startForegroundService", "(Landroid/content/Context;Landroid/content/Intent;)Z", "")]
        public static unsafe bool StartForegroundService (global::Android.Content.Context? context, global::Android.Content.Intent? intent)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // Context and Intent bindings derive from Java.Lang.Object, so the casts only read
                // their handles; null reaches Java as null.
                __args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue (intent == null ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
                // Java's boolean comes back as a bool; what true and false mean is set by the Java
                // method.
                var __rm = _members.StaticMethods.InvokeBooleanMethod ("startForegroundService.(Landroid/content/Context;Landroid/content/Intent;)Z", __args);
                return __rm;
            } finally {
                // Both arguments stay reachable until Java returns, so neither handle can be
                // released during the call.
                global::System.GC.KeepAlive (context);
                global::System.GC.KeepAlive (intent);
            }
        }

        /// <summary>
        /// Member table for ServiceUtil, keyed by the JNI class name in its Register attribute.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tuya/sdk/hardware/utils/ServiceUtil", typeof (ServiceUtil));
    }
}
