/*
 * Exposes a Java notification helper and its nested builder to managed code through JNI. An app
 * can configure and build an Android Notification, and can open the system settings screen for a
 * notification channel. Each managed call packs its arguments into a stack-allocated JNI argument
 * array and invokes the Java method by its name and signature through a per-class member table. It
 * then wraps the Java object that comes back. Builder setters return a Builder wrapper for the
 * object Java returns, so calls can be chained and finished with Build. Every Builder method also
 * has a static callback path, so Java code can reach managed overrides of these methods.
 */
using System;
using System.Text;

using Android.Runtime;
using Java.Interop;
using Com.Tuya.Smart.Android.Common.Utils;

namespace Com.Tuya.Smart.Android.Common.Utils
{
	/// <summary>
	/// The Register attribute binds this type to the Java class of that name. DoNotGenerateAcw
	/// tells the build not to emit a Java callable wrapper for it, because the Java class already
	/// exists and this type only wraps it.
	/// </summary>
	[Register("com/tuya/smart/android/common/utils/NotificationHelper", DoNotGenerateAcw = true)]
	public class NotificationHelper : global::Java.Lang.Object
	{
		/// <summary>
		/// Caches the Java class reference and the method IDs that the name-and-signature strings
		/// below look up. Every JNI call in this class goes through it, so the class name here must
		/// match the Java class exactly or the first lookup fails.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers("com/tuya/smart/android/common/utils/NotificationHelper", typeof(NotificationHelper));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the same cached peer type as every other
		/// member of this class.
		/// </summary>
		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Lets the Java.Lang.Object base class do its own JNI work through this class's member
		/// table instead of the base class's table.
		/// </summary>
		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this tells the runtime which Java class and managed type
		/// this wrapper describes. Both must point at this class.
		/// </summary>
		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java object already exists and only needs a managed wrapper. The transfer
		/// value decides whether the wrapper takes ownership of the given reference or leaves it
		/// with the caller.
		/// </summary>
		protected NotificationHelper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java instance and binds this wrapper to it.
		/// </summary>
		[Register(".ctor", "()V", "")]
		public unsafe NotificationHelper() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// "()V" is the JNI signature of a constructor that takes no arguments. It must match a
			// constructor that the Java class declares.
			const string signature = "()V";
			// Handle is already non-zero when the runtime is activating this object for a Java
			// instance that already exists. Creating a second Java object here would leave the two
			// out of step.
			if (Handle != IntPtr.Zero)
				return;

			// Starts creating the Java object for the actual runtime type, which may be a managed
			// subclass, and returns a local reference to it.
			JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
			// TransferLocalRef hands the local reference over to the wrapper, so the wrapper owns
			// it from here on and nothing else may delete it.
			SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction. It must run after SetHandle, so that the Java object is
			// already bound to this managed peer.
			_members.InstanceMethods.FinishCreateInstance(signature, this, null);
		}

		/// <summary>
		/// Static helper that needs no instance. It asks the Java side to open the settings page
		/// for the given channel.
		/// </summary>
		[Register("gotoNotificationChannelSettings", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public static unsafe void GotoNotificationChannelSettings(global::Android.Content.Context context, string channelId)
		{
			// The method ID is the Java method name, a dot, then the JNI signature. This one takes
			// a Context and a String and returns void.
			const string methodId = "gotoNotificationChannelSettings.(Landroid/content/Context;Ljava/lang/String;)V";
			// Creates a Java string as a local reference. It has to be released by hand, which the
			// finally block does.
			IntPtr nativeChannelId = JNIEnv.NewString(channelId);
			try
			{
				// Two slots, filled in the same order as the parameters in the signature. Swapping
				// them would pass the wrong types to Java.
				JniArgumentValue* args = stackalloc JniArgumentValue[2];
				// A null context is sent as a null JNI reference instead of throwing here.
				args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
				args[1] = new JniArgumentValue(nativeChannelId);
				// Static call on the class itself, so there is no instance argument.
				_members.StaticMethods.InvokeVoidMethod(methodId, args);
			}
			finally
			{
				// Runs whether or not the Java call throws, so the string's local reference is
				// always freed. JNI local references are limited per native frame.
				JNIEnv.DeleteLocalRef(nativeChannelId);
				// Keeps the context wrapper reachable until the Java call has returned, so its
				// handle is not released while Java is still using it.
				GC.KeepAlive(context);
			}
		}

		/// <summary>
		/// The "$" in the Java name marks a nested Java class. This type wraps that builder, and
		/// its setters are meant to be chained before Build.
		/// </summary>
		[Register("com/tuya/smart/android/common/utils/NotificationHelper$Builder", DoNotGenerateAcw = true)]
		public class Builder : global::Java.Lang.Object
		{
			/// <summary>
			/// A separate member table keyed to the nested Java class. It hides the outer class's
			/// _members, so every builder call resolves against the builder class.
			/// </summary>
			private static readonly JniPeerMembers _members = new XAPeerMembers("com/tuya/smart/android/common/utils/NotificationHelper$Builder", typeof(NotificationHelper.Builder));

			/// <summary>
			/// Each of these static fields caches one callback delegate. The matching Get...Handler
			/// method creates it on first request, so each delegate is built at most once per
			/// process.
			/// </summary>
			private static Delegate cb_build;
			private static Delegate cb_setAutoCancel_Z;
			private static Delegate cb_setChannelId_Ljava_lang_String_;
			private static Delegate cb_setChannelName_Ljava_lang_String_;
			private static Delegate cb_setGroupId_Ljava_lang_String_;
			private static Delegate cb_setGroupName_Ljava_lang_String_;
			private static Delegate cb_setImportance_I;
			private static Delegate cb_setLargeIcon_Landroid_graphics_Bitmap_;
			private static Delegate cb_setLargeIconRes_I;
			private static Delegate cb_setLights_Z;
			private static Delegate cb_setLockScreenVisibility_I;
			private static Delegate cb_setPendingIntent_Landroid_app_PendingIntent_;
			private static Delegate cb_setShowBadge_Z;
			private static Delegate cb_setSmallIconRes_I;
			private static Delegate cb_setText_Ljava_lang_CharSequence_;
			private static Delegate cb_setTitle_Ljava_lang_CharSequence_;

			internal static IntPtr class_ref
			{
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Routes the base class's JNI work through the builder's own member table.
			/// </summary>
			public override JniPeerMembers JniPeerMembers
			{
				get { return _members; }
			}

			/// <summary>
			/// Both threshold members point at the builder class rather than the outer helper
			/// class.
			/// </summary>
			protected override IntPtr ThresholdClass
			{
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override Type ThresholdType
			{
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps a Java builder object that already exists. The runtime uses it when a Java
			/// reference must be turned into a managed Builder.
			/// </summary>
			protected Builder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
			{
			}

			/// <summary>
			/// Creates a Java builder bound to the given Context.
			/// </summary>
			[Register(".ctor", "(Landroid/content/Context;)V", "")]
			public unsafe Builder(global::Android.Content.Context context) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string signature = "(Landroid/content/Context;)V";
				// Same activation guard as the outer constructor. If a handle already exists, no
				// second Java object is made.
				if (Handle != IntPtr.Zero)
					return;

				try
				{
					// One slot, matching the single Context parameter in the signature.
					JniArgumentValue* args = stackalloc JniArgumentValue[1];
					// A null context becomes a null JNI reference, and Java receives null.
					args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
					JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
					SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance(signature, this, args);
				}
				finally
				{
					// Keeps the context wrapper alive across construction, including when
					// construction throws.
					GC.KeepAlive(context);
				}
			}

			/// <summary>
			/// Resolves the managed Builder peer for the Java "this" that a callback receives.
			/// DoNotTransfer is used because that reference belongs to the JNI caller's frame and
			/// must not be deleted here.
			/// </summary>
			private static Builder GetBuilder(IntPtr jnienv, IntPtr nativeThis)
			{
				return global::Java.Lang.Object.GetObject<NotificationHelper.Builder>(jnienv, nativeThis, JniHandleOwnership.DoNotTransfer);
			}

			/// <summary>
			/// Wraps a reference that a Java builder method has just returned. TransferLocalRef
			/// lets the wrapper take over and release that local reference, so callers never delete
			/// it themselves.
			/// </summary>
			private static Builder ToBuilder(JniObjectReference reference)
			{
				return global::Java.Lang.Object.GetObject<NotificationHelper.Builder>(reference.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Build's Register attribute names this method. It is asked for the callback when a
			/// managed subclass overriding Build is registered with Java. CreateDelegate wraps
			/// n_Build so that managed exceptions are handled at the JNI boundary.
			/// </summary>
			private static Delegate GetBuildHandler()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_Build));
				return cb_build;
			}

			/// <summary>
			/// Java calls this when it invokes build on an object whose managed subclass overrides
			/// Build. It finds the managed peer, runs the possibly overridden Build, and returns
			/// the result as a new local reference owned by the JNI caller.
			/// </summary>
			private static IntPtr n_Build(IntPtr jnienv, IntPtr native__this)
			{
				Builder builder = GetBuilder(jnienv, native__this);
				return JNIEnv.ToLocalJniHandle(builder.Build());
			}

			/// <summary>
			/// Calls the Java build method virtually, so a Java-side override still applies. The
			/// returned Notification reference is then handed to a managed wrapper that owns it.
			/// </summary>
			[Register("build", "()Landroid/app/Notification;", "GetBuildHandler")]
			public virtual unsafe global::Android.App.Notification Build()
			{
				JniObjectReference reference = _members.InstanceMethods.InvokeVirtualObjectMethod("build.()Landroid/app/Notification;", this, null);
				return global::Java.Lang.Object.GetObject<global::Android.App.Notification>(reference.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Creates the auto-cancel callback on first request and reuses it afterwards.
			/// </summary>
			private static Delegate GetSetAutoCancel_ZHandler()
			{
				if (cb_setAutoCancel_Z == null)
					cb_setAutoCancel_Z = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool, IntPtr>(n_SetAutoCancel_Z));
				return cb_setAutoCancel_Z;
			}

			/// <summary>
			/// Callback from Java. The boolean arrives by value, so there is no reference to look
			/// up or release.
			/// </summary>
			private static IntPtr n_SetAutoCancel_Z(IntPtr jnienv, IntPtr native__this, bool autoCancel)
			{
				Builder builder = GetBuilder(jnienv, native__this);
				return JNIEnv.ToLocalJniHandle(builder.SetAutoCancel(autoCancel));
			}

			/// <summary>
			/// "(Z)" in the signature is a single Java boolean parameter, and the return type is
			/// the builder class. The result is wrapped through ToBuilder for chaining.
			/// </summary>
			[Register("setAutoCancel", "(Z)Lcom/tuya/smart/android/common/utils/NotificationHelper$Builder;", "GetSetAutoCancel_ZHandler")]
			public virtual unsafe NotificationHelper.Builder SetAutoCancel(bool autoCancel)
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				// Primitive arguments need no local reference, so this setter has no try/finally
				// cleanup.
				args[0] = new JniArgumentValue(autoCancel);
				return ToBuilder(_members.InstanceMethods.InvokeVirtualObjectMethod("setAutoCancel.(Z)Lcom/tuya/smart/android/common/utils/NotificationHelper$Builder;", this, args));
			}

			private static Delegate GetSetChannelId_Ljava_lang_String_Handler()
			{
				if (cb_setChannelId_Ljava_lang_String_ == null)
					cb_setChannelId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr>(n_SetChannelId_Ljava_lang_String_));
				return cb_setChannelId_Ljava_lang_String_;
			}

			/// <summary>
			/// GetString with DoNotTransfer copies the Java string into a managed string and leaves
			/// the caller's reference untouched.
			/// </summary>
			private static IntPtr n_SetChannelId_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_channelId)
			{
				Builder builder = GetBuilder(jnienv, native__this);
				string channelId = JNIEnv.GetString(native_channelId, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle(builder.SetChannelId(channelId));
			}

			[Register("setChannelId", "(Ljava/lang/String;)Lcom/tuya/smart/android/common/utils/NotificationHelper$Builder;", "GetSetChannelId_Ljava_lang_String_Handler")]
			public virtual unsafe NotificationHelper.Builder SetChannelId(string channelId)
			{
				// Local reference created here. The finally block below deletes it even if the
				// Java call throws.
				IntPtr nativeChannelId = JNIEnv.NewString(channelId);
				try
				{
					JniArgumentValue* args = stackalloc JniArgumentValue[1];
					args[0] = new JniArgumentValue(nativeChannelId);
					return ToBuilder(_members.InstanceMethods.InvokeVirtualObjectMethod("setChannelId.(Ljava/lang/String;)Lcom/tuya/smart/android/common/utils/NotificationHelper$Builder;", this, args));
				}
				finally
				{
					// Deleting the reference here is safe because the Java call has already
					// returned by this point.
					JNIEnv.DeleteLocalRef(nativeChannelId);
				}
			}

			private static Delegate GetSetChannelName_Ljava_lang_String_Handler()
			{
				if (cb_setChannelName_Ljava_lang_String_ == null)
					cb_setChannelName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr>(n_SetChannelName_Ljava_lang_String_));
				return cb_setChannelName_Ljava_lang_String_;
			}

			/// <summary>
			/// Mirrors the channel-ID callback: it copies the name out of Java, then calls the
			/// virtual managed setter.
			/// </summary>
			private static IntPtr n_SetChannelName_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_channelName)
			{
				Builder builder = GetBuilder(jnienv, native__this);
				string channelName = JNIEnv.GetString(native_channelName, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle(builder.SetChannelName(channelName));
			}

			[Register("setChannelName", "(Ljava/lang/String;)Lcom/tuya/smart/android/common/utils/NotificationHelper$Builder;", "GetSetChannelName_Ljava_lang_String_Handler")]
			public virtual unsafe NotificationHelper.Builder SetChannelName(string channelName)
			{
				// Converted and freed exactly as in SetChannelId.
				IntPtr nativeChannelName = JNIEnv.NewString(channelName);
				try
				{
					JniArgumentValue* args = stackalloc JniArgumentValue[1];
					args[0] = new JniArgumentValue(nativeChannelName);
					return ToBuilder(_members.InstanceMethods.InvokeVirtualObjectMethod("setChannelName.(Ljava/lang/String;)Lcom/tuya/smart/android/common/utils/NotificationHelper$Builder;", this, args));
				}
				finally
				{
					JNIEnv.DeleteLocalRef(nativeChannelName);
				}
			}

			private static Delegate GetSetGroupId_Ljava_lang_String_Handler()
			{
				if (cb_setGroupId_Ljava_lang_String_ == null)
					cb_setGroupId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr>(n_SetGroupId_Ljava_lang_String_));
				return cb_setGroupId_Ljava_lang_String_;
			}

			/// <summary>
			/// Same callback shape as the channel setters, applied to the group ID.
			/// </summary>
			private static IntPtr n_SetGroupId_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_groupId)
			{
				Builder builder = GetBuilder(jnienv, native__this);
				string groupId = JNIEnv.GetString(native_groupId, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle(builder.SetGroupId(groupId));
			}

			[Register("setGroupId", "(Ljava/lang/String;)Lcom/tuya/smart/android/common/utils/NotificationHelper$Builder;", "GetSetGroupId_Ljava_lang_String_Handler")]
			public virtual unsafe NotificationHelper.Builder SetGroupId(string groupId)
			{
				// Local Java string for the group ID, freed in finally.
				IntPtr nativeGroupId = JNIEnv.NewString(groupId);
				try
				{
					JniArgumentValue* args = stackalloc JniArgumentValue[1];
					args[0] = new JniArgumentValue(nativeGroupId);
					return ToBuilder(_members.InstanceMethods.InvokeVirtualObjectMethod("setGroupId.(Ljava/lang/String;)Lcom/tuya/smart/android/common/utils/NotificationHelper$Builder;", this, args));
				}
				finally
				{
					JNIEnv.DeleteLocalRef(nativeGroupId);
				}
			}

			private static Delegate GetSetGroupName_Ljava_lang_String_Handler()
			{
				if (cb_setGroupName_Ljava_lang_String_ == null)
					cb_setGroupName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr>(n_SetGroupName_Ljava_lang_String_));
				return cb_setGroupName_Ljava_lang_String_;
			}

			private static IntPtr n_SetGroupName_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_groupName)
			{
				Builder builder = GetBuilder(jnienv, native__this);
				string groupName = JNIEnv.GetString(native_groupName, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle(builder.SetGroupName(groupName));
			}

			[Register("setGroupName", "(Ljava/lang/String;)Lcom/tuya/smart/android/common/utils/NotificationHelper$Builder;", "GetSetGroupName_Ljava_lang_String_Handler")]
			public virtual unsafe NotificationHelper.Builder SetGroupName(string groupName)
			{
				// Local Java string for the group name, freed in finally.
				IntPtr nativeGroupName = JNIEnv.NewString(groupName);
				try
				{
					JniArgumentValue* args = stackalloc JniArgumentValue[1];
					args[0] = new JniArgumentValue(nativeGroupName);
					return ToBuilder(_members.InstanceMethods.InvokeVirtualObjectMethod("setGroupName.(Ljava/lang/String;)Lcom/tuya/smart/android/common/utils/NotificationHelper$Builder;", this, args));
				}
				finally
				{
					JNIEnv.DeleteLocalRef(nativeGroupName);
				}
			}

			private static Delegate GetSetImportance_IHandler()
			{
				if (cb_setImportance_I == null)
					cb_setImportance_I = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int, IntPtr>(n_SetImportance_I));
				return cb_setImportance_I;
			}

			/// <summary>
			/// The int arrives by value from Java and is forwarded to the virtual setter.
			/// </summary>
			private static IntPtr n_SetImportance_I(IntPtr jnienv, IntPtr native__this, int importance)
			{
				Builder builder = GetBuilder(jnienv, native__this);
				return JNIEnv.ToLocalJniHandle(builder.SetImportance(importance));
			}

			[Register("setImportance", "(I)Lcom/tuya/smart/android/common/utils/NotificationHelper$Builder;", "GetSetImportance_IHandler")]
			public virtual unsafe NotificationHelper.Builder SetImportance(int importance)
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(importance);
				return ToBuilder(_members.InstanceMethods.InvokeVirtualObjectMethod("setImportance.(I)Lcom/tuya/smart/android/common/utils/NotificationHelper$Builder;", this, args));
			}

			private static Delegate GetSetLargeIcon_Landroid_graphics_Bitmap_Handler()
			{
				if (cb_setLargeIcon_Landroid_graphics_Bitmap_ == null)
					cb_setLargeIcon_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr>(n_SetLargeIcon_Landroid_graphics_Bitmap_));
				return cb_setLargeIcon_Landroid_graphics_Bitmap_;
			}

			private static IntPtr n_SetLargeIcon_Landroid_graphics_Bitmap_(IntPtr jnienv, IntPtr native__this, IntPtr native_largeIcon)
			{
				Builder builder = GetBuilder(jnienv, native__this);
				// Finds or creates a managed Bitmap wrapper for Java's reference. DoNotTransfer
				// leaves that reference owned by the caller.
				global::Android.Graphics.Bitmap largeIcon = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap>(native_largeIcon, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle(builder.SetLargeIcon(largeIcon));
			}

			[Register("setLargeIcon", "(Landroid/graphics/Bitmap;)Lcom/tuya/smart/android/common/utils/NotificationHelper$Builder;", "GetSetLargeIcon_Landroid_graphics_Bitmap_Handler")]
			public virtual unsafe NotificationHelper.Builder SetLargeIcon(global::Android.Graphics.Bitmap largeIcon)
			{
				try
				{
					JniArgumentValue* args = stackalloc JniArgumentValue[1];
					// A null bitmap is sent as a null JNI reference.
					args[0] = new JniArgumentValue(largeIcon == null ? IntPtr.Zero : ((global::Java.Lang.Object)largeIcon).Handle);
					return ToBuilder(_members.InstanceMethods.InvokeVirtualObjectMethod("setLargeIcon.(Landroid/graphics/Bitmap;)Lcom/tuya/smart/android/common/utils/NotificationHelper$Builder;", this, args));
				}
				finally
				{
					// Keeps the bitmap wrapper alive until Java has finished reading its handle.
					GC.KeepAlive(largeIcon);
				}
			}

			private static Delegate GetSetLargeIconRes_IHandler()
			{
				if (cb_setLargeIconRes_I == null)
					cb_setLargeIconRes_I = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int, IntPtr>(n_SetLargeIconRes_I));
				return cb_setLargeIconRes_I;
			}

			private static IntPtr n_SetLargeIconRes_I(IntPtr jnienv, IntPtr native__this, int largeIconRes)
			{
				Builder builder = GetBuilder(jnienv, native__this);
				return JNIEnv.ToLocalJniHandle(builder.SetLargeIconRes(largeIconRes));
			}

			[Register("setLargeIconRes", "(I)Lcom/tuya/smart/android/common/utils/NotificationHelper$Builder;", "GetSetLargeIconRes_IHandler")]
			public virtual unsafe NotificationHelper.Builder SetLargeIconRes(int largeIconRes)
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(largeIconRes);
				return ToBuilder(_members.InstanceMethods.InvokeVirtualObjectMethod("setLargeIconRes.(I)Lcom/tuya/smart/android/common/utils/NotificationHelper$Builder;", this, args));
			}

			private static Delegate GetSetLights_ZHandler()
			{
				if (cb_setLights_Z == null)
					cb_setLights_Z = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool, IntPtr>(n_SetLights_Z));
				return cb_setLights_Z;
			}

			private static IntPtr n_SetLights_Z(IntPtr jnienv, IntPtr native__this, bool lights)
			{
				Builder builder = GetBuilder(jnienv, native__this);
				return JNIEnv.ToLocalJniHandle(builder.SetLights(lights));
			}

			[Register("setLights", "(Z)Lcom/tuya/smart/android/common/utils/NotificationHelper$Builder;", "GetSetLights_ZHandler")]
			public virtual unsafe NotificationHelper.Builder SetLights(bool lights)
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(lights);
				return ToBuilder(_members.InstanceMethods.InvokeVirtualObjectMethod("setLights.(Z)Lcom/tuya/smart/android/common/utils/NotificationHelper$Builder;", this, args));
			}

			private static Delegate GetSetLockScreenVisibility_IHandler()
			{
				if (cb_setLockScreenVisibility_I == null)
					cb_setLockScreenVisibility_I = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int, IntPtr>(n_SetLockScreenVisibility_I));
				return cb_setLockScreenVisibility_I;
			}

			private static IntPtr n_SetLockScreenVisibility_I(IntPtr jnienv, IntPtr native__this, int lockScreenVisibility)
			{
				Builder builder = GetBuilder(jnienv, native__this);
				return JNIEnv.ToLocalJniHandle(builder.SetLockScreenVisibility(lockScreenVisibility));
			}

			[Register("setLockScreenVisibility", "(I)Lcom/tuya/smart/android/common/utils/NotificationHelper$Builder;", "GetSetLockScreenVisibility_IHandler")]
			public virtual unsafe NotificationHelper.Builder SetLockScreenVisibility(int lockScreenVisibility)
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(lockScreenVisibility);
				return ToBuilder(_members.InstanceMethods.InvokeVirtualObjectMethod("setLockScreenVisibility.(I)Lcom/tuya/smart/android/common/utils/NotificationHelper$Builder;", this, args));
			}

			private static Delegate GetSetPendingIntent_Landroid_app_PendingIntent_Handler()
			{
				if (cb_setPendingIntent_Landroid_app_PendingIntent_ == null)
					cb_setPendingIntent_Landroid_app_PendingIntent_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr>(n_SetPendingIntent_Landroid_app_PendingIntent_));
				return cb_setPendingIntent_Landroid_app_PendingIntent_;
			}

			private static IntPtr n_SetPendingIntent_Landroid_app_PendingIntent_(IntPtr jnienv, IntPtr native__this, IntPtr native_pendingIntent)
			{
				Builder builder = GetBuilder(jnienv, native__this);
				// Wraps Java's PendingIntent reference without taking ownership of it, just like
				// the bitmap callback.
				global::Android.App.PendingIntent pendingIntent = global::Java.Lang.Object.GetObject<global::Android.App.PendingIntent>(native_pendingIntent, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle(builder.SetPendingIntent(pendingIntent));
			}

			[Register("setPendingIntent", "(Landroid/app/PendingIntent;)Lcom/tuya/smart/android/common/utils/NotificationHelper$Builder;", "GetSetPendingIntent_Landroid_app_PendingIntent_Handler")]
			public virtual unsafe NotificationHelper.Builder SetPendingIntent(global::Android.App.PendingIntent pendingIntent)
			{
				try
				{
					JniArgumentValue* args = stackalloc JniArgumentValue[1];
					// A null PendingIntent is sent as a null JNI reference, so this method never
					// throws on null itself.
					args[0] = new JniArgumentValue(pendingIntent == null ? IntPtr.Zero : ((global::Java.Lang.Object)pendingIntent).Handle);
					return ToBuilder(_members.InstanceMethods.InvokeVirtualObjectMethod("setPendingIntent.(Landroid/app/PendingIntent;)Lcom/tuya/smart/android/common/utils/NotificationHelper$Builder;", this, args));
				}
				finally
				{
					// Keeps the PendingIntent wrapper reachable until the Java call returns.
					GC.KeepAlive(pendingIntent);
				}
			}

			private static Delegate GetSetShowBadge_ZHandler()
			{
				if (cb_setShowBadge_Z == null)
					cb_setShowBadge_Z = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool, IntPtr>(n_SetShowBadge_Z));
				return cb_setShowBadge_Z;
			}

			private static IntPtr n_SetShowBadge_Z(IntPtr jnienv, IntPtr native__this, bool showBadge)
			{
				Builder builder = GetBuilder(jnienv, native__this);
				return JNIEnv.ToLocalJniHandle(builder.SetShowBadge(showBadge));
			}

			[Register("setShowBadge", "(Z)Lcom/tuya/smart/android/common/utils/NotificationHelper$Builder;", "GetSetShowBadge_ZHandler")]
			public virtual unsafe NotificationHelper.Builder SetShowBadge(bool showBadge)
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(showBadge);
				return ToBuilder(_members.InstanceMethods.InvokeVirtualObjectMethod("setShowBadge.(Z)Lcom/tuya/smart/android/common/utils/NotificationHelper$Builder;", this, args));
			}

			private static Delegate GetSetSmallIconRes_IHandler()
			{
				if (cb_setSmallIconRes_I == null)
					cb_setSmallIconRes_I = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int, IntPtr>(n_SetSmallIconRes_I));
				return cb_setSmallIconRes_I;
			}

			private static IntPtr n_SetSmallIconRes_I(IntPtr jnienv, IntPtr native__this, int smallIconRes)
			{
				Builder builder = GetBuilder(jnienv, native__this);
				return JNIEnv.ToLocalJniHandle(builder.SetSmallIconRes(smallIconRes));
			}

			[Register("setSmallIconRes", "(I)Lcom/tuya/smart/android/common/utils/NotificationHelper$Builder;", "GetSetSmallIconRes_IHandler")]
			public virtual unsafe NotificationHelper.Builder SetSmallIconRes(int smallIconRes)
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(smallIconRes);
				return ToBuilder(_members.InstanceMethods.InvokeVirtualObjectMethod("setSmallIconRes.(I)Lcom/tuya/smart/android/common/utils/NotificationHelper$Builder;", this, args));
			}

			private static Delegate GetSetText_Ljava_lang_CharSequence_Handler()
			{
				if (cb_setText_Ljava_lang_CharSequence_ == null)
					cb_setText_Ljava_lang_CharSequence_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr>(n_SetText_Ljava_lang_CharSequence_));
				return cb_setText_Ljava_lang_CharSequence_;
			}

			private static IntPtr n_SetText_Ljava_lang_CharSequence_(IntPtr jnienv, IntPtr native__this, IntPtr native_text)
			{
				Builder builder = GetBuilder(jnienv, native__this);
				// The text can be any Java CharSequence, so it is wrapped as the ICharSequence
				// interface rather than copied to a managed string.
				global::Java.Lang.ICharSequence text = global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence>(native_text, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle(builder.SetText(text));
			}

			[Register("setText", "(Ljava/lang/CharSequence;)Lcom/tuya/smart/android/common/utils/NotificationHelper$Builder;", "GetSetText_Ljava_lang_CharSequence_Handler")]
			public virtual unsafe NotificationHelper.Builder SetText(global::Java.Lang.ICharSequence text)
			{
				// Produces a local reference for the sequence that this method owns. It is deleted
				// in finally, separate from the KeepAlive on the managed text.
				IntPtr nativeText = CharSequence.ToLocalJniHandle(text);
				try
				{
					JniArgumentValue* args = stackalloc JniArgumentValue[1];
					args[0] = new JniArgumentValue(nativeText);
					return ToBuilder(_members.InstanceMethods.InvokeVirtualObjectMethod("setText.(Ljava/lang/CharSequence;)Lcom/tuya/smart/android/common/utils/NotificationHelper$Builder;", this, args));
				}
				finally
				{
					JNIEnv.DeleteLocalRef(nativeText);
					GC.KeepAlive(text);
				}
			}

			/// <summary>
			/// Convenience overload with no Register attribute, so Java never calls it directly. It
			/// delegates to the registered virtual overload, so subclass overrides of that overload
			/// still run.
			/// </summary>
			public NotificationHelper.Builder SetText(string text)
			{
				// A null string stays null instead of becoming an empty Java string.
				global::Java.Lang.String javaText = text == null ? null : new global::Java.Lang.String(text);
				NotificationHelper.Builder result = SetText((global::Java.Lang.ICharSequence)javaText);
				// The temporary Java string is released only after the call has returned. The
				// builder's result does not depend on this managed wrapper staying alive.
				javaText?.Dispose();
				return result;
			}

			private static Delegate GetSetTitle_Ljava_lang_CharSequence_Handler()
			{
				if (cb_setTitle_Ljava_lang_CharSequence_ == null)
					cb_setTitle_Ljava_lang_CharSequence_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr>(n_SetTitle_Ljava_lang_CharSequence_));
				return cb_setTitle_Ljava_lang_CharSequence_;
			}

			private static IntPtr n_SetTitle_Ljava_lang_CharSequence_(IntPtr jnienv, IntPtr native__this, IntPtr native_title)
			{
				Builder builder = GetBuilder(jnienv, native__this);
				// Same handling as SetText's callback: the title is wrapped as an ICharSequence
				// without taking ownership.
				global::Java.Lang.ICharSequence title = global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence>(native_title, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle(builder.SetTitle(title));
			}

			[Register("setTitle", "(Ljava/lang/CharSequence;)Lcom/tuya/smart/android/common/utils/NotificationHelper$Builder;", "GetSetTitle_Ljava_lang_CharSequence_Handler")]
			public virtual unsafe NotificationHelper.Builder SetTitle(global::Java.Lang.ICharSequence title)
			{
				// Local reference to the title sequence, deleted in finally.
				IntPtr nativeTitle = CharSequence.ToLocalJniHandle(title);
				try
				{
					JniArgumentValue* args = stackalloc JniArgumentValue[1];
					args[0] = new JniArgumentValue(nativeTitle);
					return ToBuilder(_members.InstanceMethods.InvokeVirtualObjectMethod("setTitle.(Ljava/lang/CharSequence;)Lcom/tuya/smart/android/common/utils/NotificationHelper$Builder;", this, args));
				}
				finally
				{
					JNIEnv.DeleteLocalRef(nativeTitle);
					GC.KeepAlive(title);
				}
			}

			/// <summary>
			/// String overload for SetTitle. As with SetText, it builds a temporary Java string,
			/// calls the registered overload, and disposes the temporary afterwards.
			/// </summary>
			public NotificationHelper.Builder SetTitle(string title)
			{
				global::Java.Lang.String javaTitle = title == null ? null : new global::Java.Lang.String(title);
				NotificationHelper.Builder result = SetTitle((global::Java.Lang.ICharSequence)javaTitle);
				javaTitle?.Dispose();
				return result;
			}
		}
	}
}
