/*
 * Exposes a Java Bluetooth Low Energy client class to C# by forwarding each managed call across
 * JNI and, in the other direction, routing Java calls on overridden methods back into managed
 * overrides. Every Java method shows up three times: a cached delegate field, a static n_ handler
 * that rebuilds managed arguments from raw JNI handles and calls the virtual member, and the
 * public virtual member that packs its arguments into a stack array and invokes the Java method
 * through the shared _members table. All instances share _members, which is keyed on the Java
 * class name and serves both method lookup and type identity. An instance must hold a live Java
 * handle from one of its constructors before any member is used. Strings and byte arrays passed in
 * become temporary JNI references that each member frees in its finally block.
 */
using Android.Runtime;
using Com.Tuya.Sdk.Blelib.Connect;
using Com.Tuya.Sdk.Blelib.Connect.Listener;
using Com.Tuya.Sdk.Blelib.Connect.Options;
using Com.Tuya.Sdk.Blelib.Connect.Response;
using Com.Tuya.Sdk.Blelib.Receiver.Listener;
using Com.Tuya.Sdk.Blelib.Search;
using Com.Tuya.Sdk.Blelib.Search.Response;
using Java.Interop;
using Java.Lang;
using Java.Util;
using System;

namespace Com.Tuya.Sdk.Blelib
{
// Metadata.xml XPath class reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='BluetoothClient']"
[global::Android.Runtime.Register("com/tuya/sdk/blelib/BluetoothClient", DoNotGenerateAcw = true)]
public class BluetoothClient : global::Java.Lang.Object, global::Com.Tuya.Sdk.Blelib.IBluetoothClient
{
	/// <summary>
	/// Ties this managed type to the Java class named in the first argument. Every member below
	/// hands it a key of the form name.signature, such as "disconnect.(Ljava/lang/String;)V", and
	/// the table resolves the Java method from that key. Because the field is static and readonly,
	/// one table serves every instance, so a wrong class name here would break every call at once,
	/// not just one.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/tuya/sdk/blelib/BluetoothClient", typeof(BluetoothClient));

	/// <summary>
	/// Returns the JNI handle of the bound Java class, read from _members rather than looked up
	/// again. The new modifier hides the same-named member of the base class, so code in this
	/// assembly that reads class_ref on this type gets this class and not java.lang.Object.
	/// </summary>
	internal new static IntPtr class_ref
	{
		get
		{
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// The base Java.Lang.Object machinery reads this property to find the member table for an
	/// instance. Returning the static _members means every BluetoothClient, and any managed
	/// subclass that does not override this property, resolves Java methods through the same table.
	/// </summary>
	public override global::Java.Interop.JniPeerMembers JniPeerMembers
	{
		get
		{
			return _members;
		}
	}

	/// <summary>
	/// ThresholdClass and ThresholdType describe the Java class and the managed type this binding
	/// stands for. The runtime compares an instance's actual type against them to tell a plain
	/// BluetoothClient from a managed subclass, and that comparison decides whether calls into Java
	/// dispatch virtually or go straight to this class's own Java implementation.
	/// </summary>
	protected override IntPtr ThresholdClass
	{
		get
		{
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Pairs with ThresholdClass: this side gives the managed type from _members, so both values
	/// always describe the same class and cannot drift apart if the table is changed.
	/// </summary>
	protected override global::System.Type ThresholdType
	{
		get
		{
			return _members.ManagedPeerType;
		}
	}

	/// <summary>
	/// Wraps an existing Java object instead of creating a new one. The runtime uses it when a Java
	/// reference of this class has to surface in C#, as in the __this lookups of the n_ handlers
	/// below; transfer tells the wrapper whether it takes over the reference passed in or leaves it
	/// with the caller.
	/// </summary>
	protected BluetoothClient(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
	{
	}
	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='BluetoothClient']/constructor[@name='BluetoothClient' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[Register(".ctor", "(Landroid/content/Context;)V", "")]
	public unsafe BluetoothClient(global::Android.Content.Context context) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A nonzero Handle at this point means the Java side is already constructing this object,
		// which happens when Java creates an instance of a managed subclass and the runtime
		// attaches the managed peer before running this body. Creating a second Java object here
		// would orphan the first, so the constructor stops and keeps the handle it was given.
		if (Handle != IntPtr.Zero)
			return;

		try
		{
			// One argument slot is allocated on the stack, so the call needs no heap allocation
			// for its arguments; the slot carries only the raw handle of context, with IntPtr.Zero
			// standing in for a null context.
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			__args[0] = new JniArgumentValue((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
			// GetType() is passed rather than typeof(BluetoothClient) so that, for a managed
			// subclass, the Java object created belongs to the subclass's Java counterpart, which
			// lets Java dispatch reach the managed overrides. The signature selects the Java
			// constructor that takes a single Context.
			var __r = _members.InstanceMethods.StartCreateInstance("(Landroid/content/Context;)V", GetType(), __args);
			// The new reference is handed over with TransferLocalRef, so from here on this wrapper
			// owns it and nothing else may free it. The peer is bound before the construction
			// finishes, so any method Java calls on the object while its constructor runs can
			// already find its managed side.
			SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes the construction begun by StartCreateInstance; it must name the same
			// constructor signature and receive the same argument slots, or the two halves of the
			// construction would disagree about which Java constructor runs.
			_members.InstanceMethods.FinishCreateInstance("(Landroid/content/Context;)V", this, __args);
		}
		finally
		{
			// Holds context reachable until the Java constructor has returned. Without it the
			// collector could finalize context as soon as its Handle was copied into the argument
			// slot, leaving Java holding a reference whose managed peer had already been torn
			// down.
			global::System.GC.KeepAlive(context);
		}
	}
	/// <summary>
	/// Holds the delegate Java calls when isBleSupported runs on an instance whose managed class
	/// overrides IsBleSupported. It stays null until the runtime first asks for it and is reused on
	/// every later request.
	/// </summary>
	static Delegate cb_isBleSupported;

#pragma warning disable 0169
	/// <summary>
	/// The Register attribute on IsBleSupported names this method as its connector. The runtime
	/// finds it by that name when it binds a managed subclass, which is why no C# code calls it
	/// directly and the unused-member warning is switched off around it.
	/// </summary>
	static Delegate GetIsBleSupportedHandler()
	{
		// JNINativeWrapper.CreateDelegate wraps n_IsBleSupported so that a managed exception
		// thrown by an override is handled at the JNI boundary instead of unwinding into Java; the
		// null check means the wrapper is built once and then returned as is.
		if (cb_isBleSupported == null)
			cb_isBleSupported = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsBleSupported);
		return cb_isBleSupported;
	}

	/// <summary>
	/// Java enters here through JNI with jnienv and the object as raw pointers. The object is
	/// mapped back to its managed peer and the value is read through the virtual property, so the
	/// bool Java receives is whatever the subclass override returns.
	/// </summary>
	static bool n_IsBleSupported(IntPtr jnienv, IntPtr native__this)
	{
		// DoNotTransfer leaves the incoming reference with the JVM, which owns the arguments of a
		// native call for that call's duration only. GetObject returns the managed peer already
		// registered for this handle, so the override runs on the same C# object the app created.
		global::Com.Tuya.Sdk.Blelib.BluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.BluetoothClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.IsBleSupported;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='BluetoothClient']/method[@name='isBleSupported' and count(parameter)=0]"
	public virtual unsafe bool IsBleSupported
	{
		// Placing Register on the getter maps the Java method isBleSupported, whose signature ()Z
		// means no arguments and a boolean result, onto this property, and names
		// GetIsBleSupportedHandler as the connector used when a subclass overrides it.
		[Register("isBleSupported", "()Z", "GetIsBleSupportedHandler")]
		get
		{
			// The key joins the Java method name and its JNI signature with a dot. _members
			// resolves the Java method from this exact text, so a typo in the name or in the Z
			// return code makes the lookup fail at run time rather than at build time.
			const string __id = "isBleSupported.()Z";
			try
			{
				// No parameters are needed, so null stands in for the argument array. For a plain
				// BluetoothClient the call dispatches virtually, so a Java subclass's override
				// would run; when a managed subclass calls base, the helper instead calls this
				// class's Java method directly, which avoids bouncing back into the managed
				// override forever.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
				return __rm;
			}
			finally
			{
			}
		}
	}

	/// <summary>
	/// Delegate cache for isBluetoothOpened, filled on first request by its connector below; like
	/// every cb_ field it is shared by all instances, since the Java method it serves is the same
	/// for each.
	/// </summary>
	static Delegate cb_isBluetoothOpened;

#pragma warning disable 0169
	/// <summary>
	/// Connector named in the Register attribute of IsBluetoothOpened. The delegate type
	/// Func&lt;IntPtr, IntPtr, bool&gt; must match the handler's parameters exactly: the JNI
	/// environment, the Java object, and a bool result.
	/// </summary>
	static Delegate GetIsBluetoothOpenedHandler()
	{
		if (cb_isBluetoothOpened == null)
			cb_isBluetoothOpened = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsBluetoothOpened);
		return cb_isBluetoothOpened;
	}

	/// <summary>
	/// Reads the property through the virtual member after mapping the Java object back to its
	/// managed peer, so a managed subclass decides the answer Java gets for isBluetoothOpened.
	/// </summary>
	static bool n_IsBluetoothOpened(IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Tuya.Sdk.Blelib.BluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.BluetoothClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.IsBluetoothOpened;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='BluetoothClient']/method[@name='isBluetoothOpened' and count(parameter)=0]"
	public virtual unsafe bool IsBluetoothOpened
	{
		// Maps the Java method isBluetoothOpened, signature ()Z, onto this getter. Its shape
		// mirrors IsBleSupported; only the method name in the key and the connector name differ.
		[Register("isBluetoothOpened", "()Z", "GetIsBluetoothOpenedHandler")]
		get
		{
			const string __id = "isBluetoothOpened.()Z";
			try
			{
				// The Java boolean comes back already converted to a C# bool, so the property
				// returns it unchanged; the empty finally exists only because there is nothing to
				// release for a call without arguments.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
				return __rm;
			}
			finally
			{
			}
		}
	}

	/// <summary>
	/// Delegate cache for clearRequest, which takes a String and an int; the suffix after the
	/// method name spells out those parameter types so overloads of the same Java name would get
	/// separate fields.
	/// </summary>
	static Delegate cb_clearRequest_Ljava_lang_String_I;

#pragma warning disable 0169
	static Delegate GetClearRequest_Ljava_lang_String_IHandler()
	{
		// The Action type lists one IntPtr for the Java String because strings cross JNI as object
		// references, while the int arrives as a plain value with no conversion.
		if (cb_clearRequest_Ljava_lang_String_I == null)
			cb_clearRequest_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int>)n_ClearRequest_Ljava_lang_String_I);
		return cb_clearRequest_Ljava_lang_String_I;
	}

	/// <summary>
	/// Turns the Java String handle into a managed string and passes the int type through
	/// unchanged. The managed member returns void, so nothing flows back to Java beyond any
	/// exception the wrapper delegate reports.
	/// </summary>
	static void n_ClearRequest_Ljava_lang_String_I(IntPtr jnienv, IntPtr native__this, IntPtr native_mac, int type)
	{
		global::Com.Tuya.Sdk.Blelib.BluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.BluetoothClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// GetString copies the characters into a new managed string, so the override never holds
		// the JNI handle itself, whose lifetime ends when this native call returns.
		string mac = JNIEnv.GetString(native_mac, JniHandleOwnership.DoNotTransfer)!;
		__this.ClearRequest(mac, type);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='BluetoothClient']/method[@name='clearRequest' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
	[Register("clearRequest", "(Ljava/lang/String;I)V", "GetClearRequest_Ljava_lang_String_IHandler")]
	public virtual unsafe void ClearRequest(string mac, int type)
	{
		// NewString creates a Java String and a local reference to it before the try block. The
		// finally block deletes that reference whether or not the Java call throws; local
		// references otherwise accumulate until control returns to Java, and the table that holds
		// them is limited in size.
		IntPtr native_mac = JNIEnv.NewString(mac);
		const string __id = "clearRequest.(Ljava/lang/String;I)V";
		try
		{
			// Slots follow the parameter order of the signature (Ljava/lang/String;I)V: slot 0
			// carries the string handle and slot 1 the int. Swapping them would hand Java an int
			// where it reads an object reference.
			JniArgumentValue* __args = stackalloc JniArgumentValue[2];
			__args[0] = new JniArgumentValue(native_mac);
			__args[1] = new JniArgumentValue(type);
			_members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
		}
		finally
		{
			// Only the string needs freeing here; type is a value and holds no JNI reference.
			JNIEnv.DeleteLocalRef(native_mac);
		}
	}
	/// <summary>
	/// Delegate cache for closeBluetooth, which takes no arguments and returns a boolean to its
	/// Java caller.
	/// </summary>
	static Delegate cb_closeBluetooth;

#pragma warning disable 0169
	static Delegate GetCloseBluetoothHandler()
	{
		if (cb_closeBluetooth == null)
			cb_closeBluetooth = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_CloseBluetooth);
		return cb_closeBluetooth;
	}

	/// <summary>
	/// The bool returned by the managed CloseBluetooth, or by a subclass override of it, becomes
	/// the result of the Java call that arrived here.
	/// </summary>
	static bool n_CloseBluetooth(IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Tuya.Sdk.Blelib.BluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.BluetoothClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.CloseBluetooth();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='BluetoothClient']/method[@name='closeBluetooth' and count(parameter)=0]"
	[Register("closeBluetooth", "()Z", "GetCloseBluetoothHandler")]
	public virtual unsafe bool CloseBluetooth()
	{
		// Signature ()Z: no parameters and a boolean result, so the call below passes null instead
		// of an argument array and reads a bool back.
		const string __id = "closeBluetooth.()Z";
		try
		{
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
			return __rm;
		}
		finally
		{
		}
	}

	/// <summary>
	/// Delegate cache for configMtu, the first member here that mixes all three argument kinds: a
	/// string, a plain int and an interface-typed response object.
	/// </summary>
	static Delegate cb_configMtu_Ljava_lang_String_ILcom_tuya_sdk_blelib_connect_response_BleMtuResponse_;

#pragma warning disable 0169
	static Delegate GetConfigMtu_Ljava_lang_String_ILcom_tuya_sdk_blelib_connect_response_BleMtuResponse_Handler()
	{
		if (cb_configMtu_Ljava_lang_String_ILcom_tuya_sdk_blelib_connect_response_BleMtuResponse_ == null)
			cb_configMtu_Ljava_lang_String_ILcom_tuya_sdk_blelib_connect_response_BleMtuResponse_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>)n_ConfigMtu_Ljava_lang_String_ILcom_tuya_sdk_blelib_connect_response_BleMtuResponse_);
		return cb_configMtu_Ljava_lang_String_ILcom_tuya_sdk_blelib_connect_response_BleMtuResponse_;
	}

	/// <summary>
	/// Rebuilds the string, passes mtu through and wraps the response handle, then calls ConfigMtu;
	/// the result of the MTU request can only reach the caller through that response object, since
	/// the member returns void.
	/// </summary>
	static void n_ConfigMtu_Ljava_lang_String_ILcom_tuya_sdk_blelib_connect_response_BleMtuResponse_(IntPtr jnienv, IntPtr native__this, IntPtr native_mac, int mtu, IntPtr native_response)
	{
		global::Com.Tuya.Sdk.Blelib.BluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.BluetoothClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string mac = JNIEnv.GetString(native_mac, JniHandleOwnership.DoNotTransfer)!;
		// For an interface type GetObject yields the managed object when the Java side originally
		// came from C#, and otherwise a wrapper that forwards its calls to Java, so the override
		// can call the response either way.
		global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleMtuResponse? response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleMtuResponse>(native_response, JniHandleOwnership.DoNotTransfer)!;
		__this.ConfigMtu(mac, mtu, response);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='BluetoothClient']/method[@name='configMtu' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='com.tuya.sdk.blelib.connect.response.BleMtuResponse']]"
	[Register("configMtu", "(Ljava/lang/String;ILcom/tuya/sdk/blelib/connect/response/BleMtuResponse;)V", "GetConfigMtu_Ljava_lang_String_ILcom_tuya_sdk_blelib_connect_response_BleMtuResponse_Handler")]
	public virtual unsafe void ConfigMtu(string mac, int mtu, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleMtuResponse response)
	{
		// The string's local reference is the only JNI reference this member creates; the response
		// already has a handle of its own and needs no new reference.
		IntPtr native_mac = JNIEnv.NewString(mac);
		const string __id = "configMtu.(Ljava/lang/String;ILcom/tuya/sdk/blelib/connect/response/BleMtuResponse;)V";
		try
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue[3];
			__args[0] = new JniArgumentValue(native_mac);
			// mtu crosses as a plain Java int with no range check in this member; any limit on
			// acceptable sizes is applied by the Java method, if at all.
			__args[1] = new JniArgumentValue(mtu);
			// A null response becomes IntPtr.Zero, which Java receives as null; a non-null one
			// contributes the handle of its existing Java object, so no copy of the response is
			// made.
			__args[2] = new JniArgumentValue((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object)response).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
		}
		finally
		{
			// The string's local reference is deleted only after the Java call returns, because
			// Java reads it during the call.
			JNIEnv.DeleteLocalRef(native_mac);
			// KeepAlive spans only this call; a response Java keeps for later use is held by
			// Java's own reference, not by this line.
			global::System.GC.KeepAlive(response);
		}
	}
	/// <summary>
	/// Delegate cache for the three-argument connect overload; the two connect overloads keep
	/// separate fields and separate connectors because their JNI signatures differ.
	/// </summary>
	static Delegate cb_connect_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_;

#pragma warning disable 0169
	static Delegate GetConnect_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_Handler()
	{
		if (cb_connect_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_ == null)
			cb_connect_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_Connect_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_);
		return cb_connect_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_;
	}

	/// <summary>
	/// Rebuilds mac, options and response from their handles and calls the three-argument Connect,
	/// so a subclass can override this overload without affecting the two-argument one.
	/// </summary>
	static void n_Connect_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_(IntPtr jnienv, IntPtr native__this, IntPtr native_mac, IntPtr native_options, IntPtr native_response)
	{
		global::Com.Tuya.Sdk.Blelib.BluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.BluetoothClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string mac = JNIEnv.GetString(native_mac, JniHandleOwnership.DoNotTransfer)!;
		// BleConnectOptions is a class rather than an interface, so GetObject maps the handle to
		// its managed wrapper of that class.
		global::Com.Tuya.Sdk.Blelib.Connect.Options.BleConnectOptions options = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Options.BleConnectOptions>(native_options, JniHandleOwnership.DoNotTransfer)!;
		global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleConnectResponse response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleConnectResponse>(native_response, JniHandleOwnership.DoNotTransfer)!;
		__this.Connect(mac, options, response);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='BluetoothClient']/method[@name='connect' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.tuya.sdk.blelib.connect.options.BleConnectOptions'] and parameter[3][@type='com.tuya.sdk.blelib.connect.response.BleConnectResponse']]"
	[Register("connect", "(Ljava/lang/String;Lcom/tuya/sdk/blelib/connect/options/BleConnectOptions;Lcom/tuya/sdk/blelib/connect/response/BleConnectResponse;)V", "GetConnect_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_options_BleConnectOptions_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_Handler")]
	public virtual unsafe void Connect(string mac, global::Com.Tuya.Sdk.Blelib.Connect.Options.BleConnectOptions options, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleConnectResponse response)
	{
		IntPtr native_mac = JNIEnv.NewString(mac);
		const string __id = "connect.(Ljava/lang/String;Lcom/tuya/sdk/blelib/connect/options/BleConnectOptions;Lcom/tuya/sdk/blelib/connect/response/BleConnectResponse;)V";
		try
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue[3];
			__args[0] = new JniArgumentValue(native_mac);
			// The cast to object forces a reference comparison with null, so an equality operator
			// declared on BleConnectOptions cannot change how null is detected; interface-typed
			// parameters such as response need no such cast.
			__args[1] = new JniArgumentValue(((object)options) == null ? IntPtr.Zero : ((global::Java.Lang.Object)options).Handle);
			__args[2] = new JniArgumentValue((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object)response).Handle);
			// Java picks the connect overload from the full signature in the key, not from the
			// name alone, so this call always reaches the version that takes options.
			_members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
		}
		finally
		{
			JNIEnv.DeleteLocalRef(native_mac);
			// options and response are both kept alive because their handles sit in the argument
			// array until the Java call finishes.
			global::System.GC.KeepAlive(options);
			global::System.GC.KeepAlive(response);
		}
	}
	/// <summary>
	/// Delegate cache for the two-argument connect overload, the variant without connection
	/// options.
	/// </summary>
	static Delegate cb_connect_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_;

#pragma warning disable 0169
	static Delegate GetConnect_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_Handler()
	{
		if (cb_connect_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_ == null)
			cb_connect_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_Connect_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_);
		return cb_connect_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_;
	}

	/// <summary>
	/// Same shape as the three-argument handler minus the options slot; it calls the two-argument
	/// Connect, so overriding one overload leaves the other untouched.
	/// </summary>
	static void n_Connect_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_(IntPtr jnienv, IntPtr native__this, IntPtr native_mac, IntPtr native_response)
	{
		global::Com.Tuya.Sdk.Blelib.BluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.BluetoothClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string mac = JNIEnv.GetString(native_mac, JniHandleOwnership.DoNotTransfer)!;
		global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleConnectResponse response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleConnectResponse>(native_response, JniHandleOwnership.DoNotTransfer)!;
		__this.Connect(mac, response);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='BluetoothClient']/method[@name='connect' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.tuya.sdk.blelib.connect.response.BleConnectResponse']]"
	[Register("connect", "(Ljava/lang/String;Lcom/tuya/sdk/blelib/connect/response/BleConnectResponse;)V", "GetConnect_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_Handler")]
	public virtual unsafe void Connect(string mac, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleConnectResponse response)
	{
		// Builds the same string reference as the other Connect but fills only two slots; the
		// order mac then response follows the signature
		// (Ljava/lang/String;Lcom/tuya/sdk/blelib/connect/response/BleConnectResponse;)V.
		IntPtr native_mac = JNIEnv.NewString(mac);
		const string __id = "connect.(Ljava/lang/String;Lcom/tuya/sdk/blelib/connect/response/BleConnectResponse;)V";
		try
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue[2];
			__args[0] = new JniArgumentValue(native_mac);
			__args[1] = new JniArgumentValue((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object)response).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
		}
		finally
		{
			JNIEnv.DeleteLocalRef(native_mac);
			global::System.GC.KeepAlive(response);
		}
	}
	/// <summary>
	/// Delegate cache for disconnect, which takes only the device string and returns nothing.
	/// </summary>
	static Delegate cb_disconnect_Ljava_lang_String_;

#pragma warning disable 0169
	static Delegate GetDisconnect_Ljava_lang_String_Handler()
	{
		if (cb_disconnect_Ljava_lang_String_ == null)
			cb_disconnect_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_Disconnect_Ljava_lang_String_);
		return cb_disconnect_Ljava_lang_String_;
	}

	/// <summary>
	/// The simplest handler shape: one string argument converted and passed on, with no result to
	/// send back.
	/// </summary>
	static void n_Disconnect_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_mac)
	{
		global::Com.Tuya.Sdk.Blelib.BluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.BluetoothClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string mac = JNIEnv.GetString(native_mac, JniHandleOwnership.DoNotTransfer)!;
		__this.Disconnect(mac);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='BluetoothClient']/method[@name='disconnect' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register("disconnect", "(Ljava/lang/String;)V", "GetDisconnect_Ljava_lang_String_Handler")]
	public virtual unsafe void Disconnect(string mac)
	{
		// The only JNI reference created is the one for mac, and the finally block frees it even
		// if disconnect throws.
		IntPtr native_mac = JNIEnv.NewString(mac);
		const string __id = "disconnect.(Ljava/lang/String;)V";
		try
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			__args[0] = new JniArgumentValue(native_mac);
			_members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
		}
		finally
		{
			JNIEnv.DeleteLocalRef(native_mac);
		}
	}
	/// <summary>
	/// Delegate cache for discoveryServices, which shares its parameter types with the two-argument
	/// connect and so has the same JNI argument shape.
	/// </summary>
	static Delegate cb_discoveryServices_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_;

#pragma warning disable 0169
	static Delegate GetDiscoveryServices_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_Handler()
	{
		if (cb_discoveryServices_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_ == null)
			cb_discoveryServices_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_DiscoveryServices_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_);
		return cb_discoveryServices_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_;
	}

	/// <summary>
	/// Although the response type is the same as for Connect, this handler calls DiscoveryServices,
	/// so the Java method name alone keeps the two routes apart.
	/// </summary>
	static void n_DiscoveryServices_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_(IntPtr jnienv, IntPtr native__this, IntPtr native_mac, IntPtr native_response)
	{
		global::Com.Tuya.Sdk.Blelib.BluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.BluetoothClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string mac = JNIEnv.GetString(native_mac, JniHandleOwnership.DoNotTransfer)!;
		global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleConnectResponse response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleConnectResponse>(native_response, JniHandleOwnership.DoNotTransfer)!;
		__this.DiscoveryServices(mac, response);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='BluetoothClient']/method[@name='discoveryServices' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.tuya.sdk.blelib.connect.response.BleConnectResponse']]"
	[Register("discoveryServices", "(Ljava/lang/String;Lcom/tuya/sdk/blelib/connect/response/BleConnectResponse;)V", "GetDiscoveryServices_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleConnectResponse_Handler")]
	public virtual unsafe void DiscoveryServices(string mac, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleConnectResponse response)
	{
		IntPtr native_mac = JNIEnv.NewString(mac);
		const string __id = "discoveryServices.(Ljava/lang/String;Lcom/tuya/sdk/blelib/connect/response/BleConnectResponse;)V";
		try
		{
			// Two slots: the string handle, then the response handle or IntPtr.Zero for null.
			JniArgumentValue* __args = stackalloc JniArgumentValue[2];
			__args[0] = new JniArgumentValue(native_mac);
			__args[1] = new JniArgumentValue((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object)response).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
		}
		finally
		{
			JNIEnv.DeleteLocalRef(native_mac);
			global::System.GC.KeepAlive(response);
		}
	}
	/// <summary>
	/// Delegate cache for getBondState, the first member that takes an argument and also returns a
	/// value, here an int.
	/// </summary>
	static Delegate cb_getBondState_Ljava_lang_String_;

#pragma warning disable 0169
	static Delegate GetGetBondState_Ljava_lang_String_Handler()
	{
		if (cb_getBondState_Ljava_lang_String_ == null)
			cb_getBondState_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, int>)n_GetBondState_Ljava_lang_String_);
		return cb_getBondState_Ljava_lang_String_;
	}

	/// <summary>
	/// The int the managed GetBondState returns becomes the Java method's result; Func rather than
	/// Action in the connector above reflects that return.
	/// </summary>
	static int n_GetBondState_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_mac)
	{
		global::Com.Tuya.Sdk.Blelib.BluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.BluetoothClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string mac = JNIEnv.GetString(native_mac, JniHandleOwnership.DoNotTransfer)!;
		int __ret = __this.GetBondState(mac);
		return __ret;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='BluetoothClient']/method[@name='getBondState' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register("getBondState", "(Ljava/lang/String;)I", "GetGetBondState_Ljava_lang_String_Handler")]
	public virtual unsafe int GetBondState(string mac)
	{
		// Signature (Ljava/lang/String;)I: one string in, one int out. The int is returned exactly
		// as Java produced it; this code assigns no meaning to particular values.
		IntPtr native_mac = JNIEnv.NewString(mac);
		const string __id = "getBondState.(Ljava/lang/String;)I";
		try
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			__args[0] = new JniArgumentValue(native_mac);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, __args);
			return __rm;
		}
		finally
		{
			JNIEnv.DeleteLocalRef(native_mac);
		}
	}
	/// <summary>
	/// Delegate cache for getConnectStatus, which has exactly the same parameter and return shape
	/// as getBondState.
	/// </summary>
	static Delegate cb_getConnectStatus_Ljava_lang_String_;

#pragma warning disable 0169
	static Delegate GetGetConnectStatus_Ljava_lang_String_Handler()
	{
		if (cb_getConnectStatus_Ljava_lang_String_ == null)
			cb_getConnectStatus_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, int>)n_GetConnectStatus_Ljava_lang_String_);
		return cb_getConnectStatus_Ljava_lang_String_;
	}

	/// <summary>
	/// Maps the Java object to its peer, converts mac, and hands back whatever int the managed
	/// GetConnectStatus returns.
	/// </summary>
	static int n_GetConnectStatus_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_mac)
	{
		global::Com.Tuya.Sdk.Blelib.BluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.BluetoothClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string mac = JNIEnv.GetString(native_mac, JniHandleOwnership.DoNotTransfer)!;
		int __ret = __this.GetConnectStatus(mac);
		return __ret;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='BluetoothClient']/method[@name='getConnectStatus' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register("getConnectStatus", "(Ljava/lang/String;)I", "GetGetConnectStatus_Ljava_lang_String_Handler")]
	public virtual unsafe int GetConnectStatus(string mac)
	{
		// Marshaling is identical to GetBondState; only the Java method named in the key differs,
		// so any difference between the two results comes from the Java class.
		IntPtr native_mac = JNIEnv.NewString(mac);
		const string __id = "getConnectStatus.(Ljava/lang/String;)I";
		try
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			__args[0] = new JniArgumentValue(native_mac);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, __args);
			return __rm;
		}
		finally
		{
			JNIEnv.DeleteLocalRef(native_mac);
		}
	}
	/// <summary>
	/// Delegate cache for indicate, which takes a device string, two UUID objects and a notify
	/// response.
	/// </summary>
	static Delegate cb_indicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_;

#pragma warning disable 0169
	static Delegate GetIndicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_Handler()
	{
		if (cb_indicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_ == null)
			cb_indicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_Indicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_);
		return cb_indicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_;
	}

	/// <summary>
	/// Each of the four object arguments arrives as its own handle; the two UUIDs are mapped to
	/// Java.Util.UUID wrappers, so the override receives Java UUID objects rather than System.Guid
	/// values.
	/// </summary>
	static void n_Indicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_(IntPtr jnienv, IntPtr native__this, IntPtr native_mac, IntPtr native_service, IntPtr native_character, IntPtr native_response)
	{
		global::Com.Tuya.Sdk.Blelib.BluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.BluetoothClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string mac = JNIEnv.GetString(native_mac, JniHandleOwnership.DoNotTransfer)!;
		global::Java.Util.UUID service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID>(native_service, JniHandleOwnership.DoNotTransfer)!;
		global::Java.Util.UUID character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID>(native_character, JniHandleOwnership.DoNotTransfer)!;
		global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleNotifyResponse response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleNotifyResponse>(native_response, JniHandleOwnership.DoNotTransfer)!;
		__this.Indicate(mac, service, character, response);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='BluetoothClient']/method[@name='indicate' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='java.util.UUID'] and parameter[4][@type='com.tuya.sdk.blelib.connect.response.BleNotifyResponse']]"
	[Register("indicate", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleNotifyResponse;)V", "GetIndicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_Handler")]
	public virtual unsafe void Indicate(string mac, global::Java.Util.UUID service, global::Java.Util.UUID character, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleNotifyResponse response)
	{
		// Only mac needs a new JNI reference; the UUIDs and the response are already Java objects
		// and pass by their existing handles.
		IntPtr native_mac = JNIEnv.NewString(mac);
		const string __id = "indicate.(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleNotifyResponse;)V";
		try
		{
			// Four slots in signature order: mac, service UUID, characteristic UUID, response. For
			// example a call Indicate(m, s, c, r) fills slot 0 with m's new string reference,
			// slots 1 and 2 with the handles of s and c, and slot 3 with r's handle.
			JniArgumentValue* __args = stackalloc JniArgumentValue[4];
			__args[0] = new JniArgumentValue(native_mac);
			// Java.Util.UUID is a class, so the object cast keeps the null test a plain reference
			// comparison; a null UUID reaches Java as null rather than failing here.
			__args[1] = new JniArgumentValue(((object)service) == null ? IntPtr.Zero : ((global::Java.Lang.Object)service).Handle);
			__args[2] = new JniArgumentValue(((object)character) == null ? IntPtr.Zero : ((global::Java.Lang.Object)character).Handle);
			__args[3] = new JniArgumentValue((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object)response).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
		}
		finally
		{
			// The mac reference is freed and the three objects kept reachable only after the Java
			// call returns, since Java reads all four arguments during the call.
			JNIEnv.DeleteLocalRef(native_mac);
			global::System.GC.KeepAlive(service);
			global::System.GC.KeepAlive(character);
			global::System.GC.KeepAlive(response);
		}
	}
	/// <summary>
	/// Delegate cache for notify, whose parameter list and response type are identical to
	/// indicate's.
	/// </summary>
	static Delegate cb_notify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_;

#pragma warning disable 0169
	static Delegate GetNotify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_Handler()
	{
		if (cb_notify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_ == null)
			cb_notify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_Notify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_);
		return cb_notify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_;
	}

	/// <summary>
	/// Mirrors the indicate handler argument for argument; only the managed member called at the
	/// end differs.
	/// </summary>
	static void n_Notify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_(IntPtr jnienv, IntPtr native__this, IntPtr native_mac, IntPtr native_service, IntPtr native_character, IntPtr native_response)
	{
		global::Com.Tuya.Sdk.Blelib.BluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.BluetoothClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string mac = JNIEnv.GetString(native_mac, JniHandleOwnership.DoNotTransfer)!;
		global::Java.Util.UUID service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID>(native_service, JniHandleOwnership.DoNotTransfer)!;
		global::Java.Util.UUID character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID>(native_character, JniHandleOwnership.DoNotTransfer)!;
		global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleNotifyResponse response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleNotifyResponse>(native_response, JniHandleOwnership.DoNotTransfer)!;
		__this.Notify(mac, service, character, response);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='BluetoothClient']/method[@name='notify' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='java.util.UUID'] and parameter[4][@type='com.tuya.sdk.blelib.connect.response.BleNotifyResponse']]"
	[Register("notify", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleNotifyResponse;)V", "GetNotify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_Handler")]
	public virtual unsafe void Notify(string mac, global::Java.Util.UUID service, global::Java.Util.UUID character, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleNotifyResponse response)
	{
		// Marshals exactly as Indicate does; the key names notify, so the choice between the two
		// subscription calls is carried only by the Java method name.
		IntPtr native_mac = JNIEnv.NewString(mac);
		const string __id = "notify.(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleNotifyResponse;)V";
		try
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue[4];
			__args[0] = new JniArgumentValue(native_mac);
			__args[1] = new JniArgumentValue(((object)service) == null ? IntPtr.Zero : ((global::Java.Lang.Object)service).Handle);
			__args[2] = new JniArgumentValue(((object)character) == null ? IntPtr.Zero : ((global::Java.Lang.Object)character).Handle);
			__args[3] = new JniArgumentValue((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object)response).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
		}
		finally
		{
			JNIEnv.DeleteLocalRef(native_mac);
			global::System.GC.KeepAlive(service);
			global::System.GC.KeepAlive(character);
			global::System.GC.KeepAlive(response);
		}
	}
	/// <summary>
	/// Delegate cache for notifyMesh, a third member with the same parameter list as notify and
	/// indicate.
	/// </summary>
	static Delegate cb_notifyMesh_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_;

#pragma warning disable 0169
	static Delegate GetNotifyMesh_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_Handler()
	{
		if (cb_notifyMesh_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_ == null)
			cb_notifyMesh_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_NotifyMesh_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_);
		return cb_notifyMesh_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_;
	}

	/// <summary>
	/// Same conversions as the notify handler, ending in a call to NotifyMesh so a subclass can
	/// treat this route separately.
	/// </summary>
	static void n_NotifyMesh_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_(IntPtr jnienv, IntPtr native__this, IntPtr native_mac, IntPtr native_service, IntPtr native_character, IntPtr native_response)
	{
		global::Com.Tuya.Sdk.Blelib.BluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.BluetoothClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string mac = JNIEnv.GetString(native_mac, JniHandleOwnership.DoNotTransfer)!;
		global::Java.Util.UUID service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID>(native_service, JniHandleOwnership.DoNotTransfer)!;
		global::Java.Util.UUID character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID>(native_character, JniHandleOwnership.DoNotTransfer)!;
		global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleNotifyResponse response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleNotifyResponse>(native_response, JniHandleOwnership.DoNotTransfer)!;
		__this.NotifyMesh(mac, service, character, response);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='BluetoothClient']/method[@name='notifyMesh' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='java.util.UUID'] and parameter[4][@type='com.tuya.sdk.blelib.connect.response.BleNotifyResponse']]"
	[Register("notifyMesh", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleNotifyResponse;)V", "GetNotifyMesh_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleNotifyResponse_Handler")]
	public virtual unsafe void NotifyMesh(string mac, global::Java.Util.UUID service, global::Java.Util.UUID character, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleNotifyResponse response)
	{
		// Marshaling matches Notify slot for slot; the key's method name is the only difference
		// between the two calls.
		IntPtr native_mac = JNIEnv.NewString(mac);
		const string __id = "notifyMesh.(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleNotifyResponse;)V";
		try
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue[4];
			__args[0] = new JniArgumentValue(native_mac);
			__args[1] = new JniArgumentValue(((object)service) == null ? IntPtr.Zero : ((global::Java.Lang.Object)service).Handle);
			__args[2] = new JniArgumentValue(((object)character) == null ? IntPtr.Zero : ((global::Java.Lang.Object)character).Handle);
			__args[3] = new JniArgumentValue((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object)response).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
		}
		finally
		{
			JNIEnv.DeleteLocalRef(native_mac);
			global::System.GC.KeepAlive(service);
			global::System.GC.KeepAlive(character);
			global::System.GC.KeepAlive(response);
		}
	}
	/// <summary>
	/// Delegate cache for onlyDisconnect, which has the same single-string signature as disconnect.
	/// </summary>
	static Delegate cb_onlyDisconnect_Ljava_lang_String_;

#pragma warning disable 0169
	static Delegate GetOnlyDisconnect_Ljava_lang_String_Handler()
	{
		if (cb_onlyDisconnect_Ljava_lang_String_ == null)
			cb_onlyDisconnect_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_OnlyDisconnect_Ljava_lang_String_);
		return cb_onlyDisconnect_Ljava_lang_String_;
	}

	/// <summary>
	/// Converts the string and calls OnlyDisconnect; nothing here ties it to Disconnect, so
	/// overriding one does not change the other.
	/// </summary>
	static void n_OnlyDisconnect_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_mac)
	{
		global::Com.Tuya.Sdk.Blelib.BluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.BluetoothClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string mac = JNIEnv.GetString(native_mac, JniHandleOwnership.DoNotTransfer)!;
		__this.OnlyDisconnect(mac);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='BluetoothClient']/method[@name='onlyDisconnect' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register("onlyDisconnect", "(Ljava/lang/String;)V", "GetOnlyDisconnect_Ljava_lang_String_Handler")]
	public virtual unsafe void OnlyDisconnect(string mac)
	{
		// Marshals identically to Disconnect; the key names onlyDisconnect, so any difference in
		// behaviour between the two lies entirely in the Java class.
		IntPtr native_mac = JNIEnv.NewString(mac);
		const string __id = "onlyDisconnect.(Ljava/lang/String;)V";
		try
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			__args[0] = new JniArgumentValue(native_mac);
			_members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
		}
		finally
		{
			JNIEnv.DeleteLocalRef(native_mac);
		}
	}
	/// <summary>
	/// Delegate cache for openBluetooth, the counterpart of closeBluetooth with the same
	/// no-argument boolean shape.
	/// </summary>
	static Delegate cb_openBluetooth;

#pragma warning disable 0169
	static Delegate GetOpenBluetoothHandler()
	{
		if (cb_openBluetooth == null)
			cb_openBluetooth = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_OpenBluetooth);
		return cb_openBluetooth;
	}

	/// <summary>
	/// Returns the bool from the managed OpenBluetooth, or from an override, as the Java call's
	/// result.
	/// </summary>
	static bool n_OpenBluetooth(IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Tuya.Sdk.Blelib.BluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.BluetoothClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.OpenBluetooth();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='BluetoothClient']/method[@name='openBluetooth' and count(parameter)=0]"
	[Register("openBluetooth", "()Z", "GetOpenBluetoothHandler")]
	public virtual unsafe bool OpenBluetooth()
	{
		const string __id = "openBluetooth.()Z";
		try
		{
			// No argument array is built; null is passed because the signature ()Z takes no
			// parameters.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
			return __rm;
		}
		finally
		{
		}
	}
	/// <summary>
	/// Delegate cache for read, which takes a device string, service and characteristic UUIDs and a
	/// read response.
	/// </summary>
	static Delegate cb_read_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleReadResponse_;

#pragma warning disable 0169
	static Delegate GetRead_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleReadResponse_Handler()
	{
		if (cb_read_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleReadResponse_ == null)
			cb_read_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleReadResponse_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_Read_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleReadResponse_);
		return cb_read_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleReadResponse_;
	}

	/// <summary>
	/// Builds four managed arguments from their handles and calls Read; because the member returns
	/// void, the value read can reach the caller only through the response object.
	/// </summary>
	static void n_Read_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleReadResponse_(IntPtr jnienv, IntPtr native__this, IntPtr native_mac, IntPtr native_service, IntPtr native_character, IntPtr native_response)
	{
		global::Com.Tuya.Sdk.Blelib.BluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.BluetoothClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string mac = JNIEnv.GetString(native_mac, JniHandleOwnership.DoNotTransfer)!;
		global::Java.Util.UUID service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID>(native_service, JniHandleOwnership.DoNotTransfer)!;
		global::Java.Util.UUID character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID>(native_character, JniHandleOwnership.DoNotTransfer)!;
		global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleReadResponse response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleReadResponse>(native_response, JniHandleOwnership.DoNotTransfer)!;
		__this.Read(mac, service, character, response);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='BluetoothClient']/method[@name='read' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='java.util.UUID'] and parameter[4][@type='com.tuya.sdk.blelib.connect.response.BleReadResponse']]"
	[Register("read", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleReadResponse;)V", "GetRead_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleReadResponse_Handler")]
	public virtual unsafe void Read(string mac, global::Java.Util.UUID service, global::Java.Util.UUID character, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleReadResponse response)
	{
		// One new string reference, three existing object handles; the finally block releases the
		// former and keeps the others reachable for the span of the call.
		IntPtr native_mac = JNIEnv.NewString(mac);
		const string __id = "read.(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleReadResponse;)V";
		try
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue[4];
			__args[0] = new JniArgumentValue(native_mac);
			// The object casts on service and character ensure a null UUID becomes IntPtr.Zero by
			// reference comparison, whatever equality operators the UUID wrapper declares.
			__args[1] = new JniArgumentValue(((object)service) == null ? IntPtr.Zero : ((global::Java.Lang.Object)service).Handle);
			__args[2] = new JniArgumentValue(((object)character) == null ? IntPtr.Zero : ((global::Java.Lang.Object)character).Handle);
			__args[3] = new JniArgumentValue((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object)response).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
		}
		finally
		{
			JNIEnv.DeleteLocalRef(native_mac);
			global::System.GC.KeepAlive(service);
			global::System.GC.KeepAlive(character);
			global::System.GC.KeepAlive(response);
		}
	}
	/// <summary>
	/// Delegate cache for readDescriptor, which adds a descriptor UUID to read's argument list,
	/// giving five parameters.
	/// </summary>
	static Delegate cb_readDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleReadResponse_;

#pragma warning disable 0169
	static Delegate GetReadDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleReadResponse_Handler()
	{
		if (cb_readDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleReadResponse_ == null)
			cb_readDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleReadResponse_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_ReadDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleReadResponse_);
		return cb_readDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleReadResponse_;
	}

	/// <summary>
	/// Five handles arrive, three of them UUIDs: service, characteristic and descriptor in that
	/// order, matching the managed parameter order of ReadDescriptor.
	/// </summary>
	static void n_ReadDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleReadResponse_(IntPtr jnienv, IntPtr native__this, IntPtr native_mac, IntPtr native_service, IntPtr native_character, IntPtr native_descriptor, IntPtr native_response)
	{
		global::Com.Tuya.Sdk.Blelib.BluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.BluetoothClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string mac = JNIEnv.GetString(native_mac, JniHandleOwnership.DoNotTransfer)!;
		global::Java.Util.UUID service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID>(native_service, JniHandleOwnership.DoNotTransfer)!;
		global::Java.Util.UUID character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID>(native_character, JniHandleOwnership.DoNotTransfer)!;
		global::Java.Util.UUID descriptor = global::Java.Lang.Object.GetObject<global::Java.Util.UUID>(native_descriptor, JniHandleOwnership.DoNotTransfer)!;
		global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleReadResponse response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleReadResponse>(native_response, JniHandleOwnership.DoNotTransfer)!;
		__this.ReadDescriptor(mac, service, character, descriptor, response);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='BluetoothClient']/method[@name='readDescriptor' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='java.util.UUID'] and parameter[4][@type='java.util.UUID'] and parameter[5][@type='com.tuya.sdk.blelib.connect.response.BleReadResponse']]"
	[Register("readDescriptor", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleReadResponse;)V", "GetReadDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleReadResponse_Handler")]
	public virtual unsafe void ReadDescriptor(string mac, global::Java.Util.UUID service, global::Java.Util.UUID character, global::Java.Util.UUID descriptor, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleReadResponse response)
	{
		// Same pattern as Read with one more UUID; only the mac string needs a new reference.
		IntPtr native_mac = JNIEnv.NewString(mac);
		const string __id = "readDescriptor.(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleReadResponse;)V";
		try
		{
			// Five slots in signature order: mac, service, characteristic, descriptor, response.
			// Inserting the descriptor anywhere but slot 3 would shift the response handle into a
			// UUID position and Java would read the wrong object type.
			JniArgumentValue* __args = stackalloc JniArgumentValue[5];
			__args[0] = new JniArgumentValue(native_mac);
			__args[1] = new JniArgumentValue(((object)service) == null ? IntPtr.Zero : ((global::Java.Lang.Object)service).Handle);
			__args[2] = new JniArgumentValue(((object)character) == null ? IntPtr.Zero : ((global::Java.Lang.Object)character).Handle);
			__args[3] = new JniArgumentValue(((object)descriptor) == null ? IntPtr.Zero : ((global::Java.Lang.Object)descriptor).Handle);
			__args[4] = new JniArgumentValue((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object)response).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
		}
		finally
		{
			// The descriptor joins the other UUIDs under KeepAlive because its handle was also
			// placed in the argument array.
			JNIEnv.DeleteLocalRef(native_mac);
			global::System.GC.KeepAlive(service);
			global::System.GC.KeepAlive(character);
			global::System.GC.KeepAlive(descriptor);
			global::System.GC.KeepAlive(response);
		}
	}
	/// <summary>
	/// Delegate cache for readRssi, which takes the device string and a response for the signal
	/// strength.
	/// </summary>
	static Delegate cb_readRssi_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleReadRssiResponse_;

#pragma warning disable 0169
	static Delegate GetReadRssi_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleReadRssiResponse_Handler()
	{
		if (cb_readRssi_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleReadRssiResponse_ == null)
			cb_readRssi_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleReadRssiResponse_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_ReadRssi_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleReadRssiResponse_);
		return cb_readRssi_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleReadRssiResponse_;
	}

	/// <summary>
	/// Converts mac, wraps the response and calls ReadRssi; the signal value itself travels through
	/// the response, never through this handler.
	/// </summary>
	static void n_ReadRssi_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleReadRssiResponse_(IntPtr jnienv, IntPtr native__this, IntPtr native_mac, IntPtr native_response)
	{
		global::Com.Tuya.Sdk.Blelib.BluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.BluetoothClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string mac = JNIEnv.GetString(native_mac, JniHandleOwnership.DoNotTransfer)!;
		global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleReadRssiResponse response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleReadRssiResponse>(native_response, JniHandleOwnership.DoNotTransfer)!;
		__this.ReadRssi(mac, response);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='BluetoothClient']/method[@name='readRssi' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.tuya.sdk.blelib.connect.response.BleReadRssiResponse']]"
	[Register("readRssi", "(Ljava/lang/String;Lcom/tuya/sdk/blelib/connect/response/BleReadRssiResponse;)V", "GetReadRssi_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_response_BleReadRssiResponse_Handler")]
	public virtual unsafe void ReadRssi(string mac, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleReadRssiResponse response)
	{
		// Two slots, mac then response; no value comes back directly since the signature ends in
		// V.
		IntPtr native_mac = JNIEnv.NewString(mac);
		const string __id = "readRssi.(Ljava/lang/String;Lcom/tuya/sdk/blelib/connect/response/BleReadRssiResponse;)V";
		try
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue[2];
			__args[0] = new JniArgumentValue(native_mac);
			__args[1] = new JniArgumentValue((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object)response).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
		}
		finally
		{
			JNIEnv.DeleteLocalRef(native_mac);
			global::System.GC.KeepAlive(response);
		}
	}
	/// <summary>
	/// Delegate cache for refreshCache, another single-string member with no result.
	/// </summary>
	static Delegate cb_refreshCache_Ljava_lang_String_;

#pragma warning disable 0169
	static Delegate GetRefreshCache_Ljava_lang_String_Handler()
	{
		if (cb_refreshCache_Ljava_lang_String_ == null)
			cb_refreshCache_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_RefreshCache_Ljava_lang_String_);
		return cb_refreshCache_Ljava_lang_String_;
	}

	/// <summary>
	/// Passes the converted string to RefreshCache and returns nothing to Java.
	/// </summary>
	static void n_RefreshCache_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_mac)
	{
		global::Com.Tuya.Sdk.Blelib.BluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.BluetoothClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string mac = JNIEnv.GetString(native_mac, JniHandleOwnership.DoNotTransfer)!;
		__this.RefreshCache(mac);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='BluetoothClient']/method[@name='refreshCache' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register("refreshCache", "(Ljava/lang/String;)V", "GetRefreshCache_Ljava_lang_String_Handler")]
	public virtual unsafe void RefreshCache(string mac)
	{
		// Creates and frees one string reference around the Java call, exactly as Disconnect does.
		IntPtr native_mac = JNIEnv.NewString(mac);
		const string __id = "refreshCache.(Ljava/lang/String;)V";
		try
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			__args[0] = new JniArgumentValue(native_mac);
			_members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
		}
		finally
		{
			JNIEnv.DeleteLocalRef(native_mac);
		}
	}
	/// <summary>
	/// Delegate cache for registerBluetoothBondListener, whose only argument is a listener object
	/// and whose name suffix records the listener's Java package.
	/// </summary>
	static Delegate cb_registerBluetoothBondListener_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothBondListener_;

#pragma warning disable 0169
	static Delegate GetRegisterBluetoothBondListener_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothBondListener_Handler()
	{
		if (cb_registerBluetoothBondListener_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothBondListener_ == null)
			cb_registerBluetoothBondListener_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothBondListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_RegisterBluetoothBondListener_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothBondListener_);
		return cb_registerBluetoothBondListener_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothBondListener_;
	}

	/// <summary>
	/// No string conversion is needed here; the handler only maps the listener handle to its
	/// managed object before calling RegisterBluetoothBondListener.
	/// </summary>
	static void n_RegisterBluetoothBondListener_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothBondListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
	{
		global::Com.Tuya.Sdk.Blelib.BluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.BluetoothClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::Com.Tuya.Sdk.Blelib.Receiver.Listener.BluetoothBondListener listener = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Receiver.Listener.BluetoothBondListener>(native_listener, JniHandleOwnership.DoNotTransfer)!;
		__this.RegisterBluetoothBondListener(listener);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='BluetoothClient']/method[@name='registerBluetoothBondListener' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.blelib.receiver.listener.BluetoothBondListener']]"
	[Register("registerBluetoothBondListener", "(Lcom/tuya/sdk/blelib/receiver/listener/BluetoothBondListener;)V", "GetRegisterBluetoothBondListener_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothBondListener_Handler")]
	public virtual unsafe void RegisterBluetoothBondListener(global::Com.Tuya.Sdk.Blelib.Receiver.Listener.BluetoothBondListener listener)
	{
		// No string is created, so the finally block has no local reference to delete and only
		// keeps the listener alive.
		const string __id = "registerBluetoothBondListener.(Lcom/tuya/sdk/blelib/receiver/listener/BluetoothBondListener;)V";
		try
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			// A managed listener has one Java object behind it, so passing the same instance here
			// and later to UnregisterBluetoothBondListener gives Java the same reference both
			// times.
			__args[0] = new JniArgumentValue((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object)listener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
		}
		finally
		{
			// KeepAlive covers only this call; if Java stores the listener, its own reference is
			// what keeps the listener alive afterwards.
			global::System.GC.KeepAlive(listener);
		}
	}
	/// <summary>
	/// Delegate cache for registerBluetoothStateListener; its listener type lives in the
	/// connect.listener package, unlike the bond listener from receiver.listener.
	/// </summary>
	static Delegate cb_registerBluetoothStateListener_Lcom_tuya_sdk_blelib_connect_listener_BluetoothStateListener_;

#pragma warning disable 0169
	static Delegate GetRegisterBluetoothStateListener_Lcom_tuya_sdk_blelib_connect_listener_BluetoothStateListener_Handler()
	{
		if (cb_registerBluetoothStateListener_Lcom_tuya_sdk_blelib_connect_listener_BluetoothStateListener_ == null)
			cb_registerBluetoothStateListener_Lcom_tuya_sdk_blelib_connect_listener_BluetoothStateListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_RegisterBluetoothStateListener_Lcom_tuya_sdk_blelib_connect_listener_BluetoothStateListener_);
		return cb_registerBluetoothStateListener_Lcom_tuya_sdk_blelib_connect_listener_BluetoothStateListener_;
	}

	/// <summary>
	/// Maps the listener handle to a BluetoothStateListener and passes it on; a subclass override
	/// sees the same managed listener the app registered.
	/// </summary>
	static void n_RegisterBluetoothStateListener_Lcom_tuya_sdk_blelib_connect_listener_BluetoothStateListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
	{
		global::Com.Tuya.Sdk.Blelib.BluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.BluetoothClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::Com.Tuya.Sdk.Blelib.Connect.Listener.BluetoothStateListener listener = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Listener.BluetoothStateListener>(native_listener, JniHandleOwnership.DoNotTransfer)!;
		__this.RegisterBluetoothStateListener(listener);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='BluetoothClient']/method[@name='registerBluetoothStateListener' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.blelib.connect.listener.BluetoothStateListener']]"
	[Register("registerBluetoothStateListener", "(Lcom/tuya/sdk/blelib/connect/listener/BluetoothStateListener;)V", "GetRegisterBluetoothStateListener_Lcom_tuya_sdk_blelib_connect_listener_BluetoothStateListener_Handler")]
	public virtual unsafe void RegisterBluetoothStateListener(global::Com.Tuya.Sdk.Blelib.Connect.Listener.BluetoothStateListener listener)
	{
		const string __id = "registerBluetoothStateListener.(Lcom/tuya/sdk/blelib/connect/listener/BluetoothStateListener;)V";
		try
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			// A null listener becomes IntPtr.Zero and reaches Java as null; how Java treats a null
			// registration is decided on the Java side.
			__args[0] = new JniArgumentValue((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object)listener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
		}
		finally
		{
			global::System.GC.KeepAlive(listener);
		}
	}
	/// <summary>
	/// Delegate cache for registerConnectStatusListener, which pairs a device string with a
	/// listener so status can be tracked per device.
	/// </summary>
	static Delegate cb_registerConnectStatusListener_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_listener_BleConnectStatusListener_;

#pragma warning disable 0169
	static Delegate GetRegisterConnectStatusListener_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_listener_BleConnectStatusListener_Handler()
	{
		if (cb_registerConnectStatusListener_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_listener_BleConnectStatusListener_ == null)
			cb_registerConnectStatusListener_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_listener_BleConnectStatusListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_RegisterConnectStatusListener_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_listener_BleConnectStatusListener_);
		return cb_registerConnectStatusListener_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_listener_BleConnectStatusListener_;
	}

	/// <summary>
	/// Converts both the device string and the listener handle before calling the managed member.
	/// </summary>
	static void n_RegisterConnectStatusListener_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_listener_BleConnectStatusListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_mac, IntPtr native_listener)
	{
		global::Com.Tuya.Sdk.Blelib.BluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.BluetoothClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string mac = JNIEnv.GetString(native_mac, JniHandleOwnership.DoNotTransfer)!;
		global::Com.Tuya.Sdk.Blelib.Connect.Listener.BleConnectStatusListener listener = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Listener.BleConnectStatusListener>(native_listener, JniHandleOwnership.DoNotTransfer)!;
		__this.RegisterConnectStatusListener(mac, listener);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='BluetoothClient']/method[@name='registerConnectStatusListener' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.tuya.sdk.blelib.connect.listener.BleConnectStatusListener']]"
	[Register("registerConnectStatusListener", "(Ljava/lang/String;Lcom/tuya/sdk/blelib/connect/listener/BleConnectStatusListener;)V", "GetRegisterConnectStatusListener_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_listener_BleConnectStatusListener_Handler")]
	public virtual unsafe void RegisterConnectStatusListener(string mac, global::Com.Tuya.Sdk.Blelib.Connect.Listener.BleConnectStatusListener listener)
	{
		// Unlike the other listener members this one creates a string reference, so the finally
		// block frees it as well as keeping the listener alive.
		IntPtr native_mac = JNIEnv.NewString(mac);
		const string __id = "registerConnectStatusListener.(Ljava/lang/String;Lcom/tuya/sdk/blelib/connect/listener/BleConnectStatusListener;)V";
		try
		{
			// Two slots in signature order, mac first and listener second; the same pair passed to
			// UnregisterConnectStatusListener refers to the same Java objects.
			JniArgumentValue* __args = stackalloc JniArgumentValue[2];
			__args[0] = new JniArgumentValue(native_mac);
			__args[1] = new JniArgumentValue((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object)listener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
		}
		finally
		{
			JNIEnv.DeleteLocalRef(native_mac);
			global::System.GC.KeepAlive(listener);
		}
	}
	/// <summary>
	/// Delegate cache for requestConnectionPriority, the one member whose int parameter comes
	/// before the device string.
	/// </summary>
	static Delegate cb_requestConnectionPriority_ILjava_lang_String_;

#pragma warning disable 0169
	static Delegate GetRequestConnectionPriority_ILjava_lang_String_Handler()
	{
		if (cb_requestConnectionPriority_ILjava_lang_String_ == null)
			cb_requestConnectionPriority_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int, IntPtr>)n_RequestConnectionPriority_ILjava_lang_String_);
		return cb_requestConnectionPriority_ILjava_lang_String_;
	}

	/// <summary>
	/// The JNI parameters arrive in Java order, priority then mac, and the managed call keeps that
	/// order, so this handler does not follow the mac-first layout of its neighbours.
	/// </summary>
	static void n_RequestConnectionPriority_ILjava_lang_String_(IntPtr jnienv, IntPtr native__this, int priority, IntPtr native_mac)
	{
		global::Com.Tuya.Sdk.Blelib.BluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.BluetoothClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string mac = JNIEnv.GetString(native_mac, JniHandleOwnership.DoNotTransfer)!;
		__this.RequestConnectionPriority(priority, mac);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='BluetoothClient']/method[@name='requestConnectionPriority' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
	[Register("requestConnectionPriority", "(ILjava/lang/String;)V", "GetRequestConnectionPriority_ILjava_lang_String_Handler")]
	public virtual unsafe void RequestConnectionPriority(int priority, string mac)
	{
		// mac is still turned into a reference first, even though it fills the second slot.
		IntPtr native_mac = JNIEnv.NewString(mac);
		const string __id = "requestConnectionPriority.(ILjava/lang/String;)V";
		try
		{
			// Slot order follows (ILjava/lang/String;)V: slot 0 is the int priority and slot 1 the
			// string handle. Copying the mac-first layout from the other members would put a
			// handle where Java expects an int.
			JniArgumentValue* __args = stackalloc JniArgumentValue[2];
			__args[0] = new JniArgumentValue(priority);
			__args[1] = new JniArgumentValue(native_mac);
			_members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
		}
		finally
		{
			JNIEnv.DeleteLocalRef(native_mac);
		}
	}
	/// <summary>
	/// Delegate cache for search, which takes a request object and a response object and no device
	/// string.
	/// </summary>
	static Delegate cb_search_Lcom_tuya_sdk_blelib_search_SearchRequest_Lcom_tuya_sdk_blelib_search_response_SearchResponse_;

#pragma warning disable 0169
	static Delegate GetSearch_Lcom_tuya_sdk_blelib_search_SearchRequest_Lcom_tuya_sdk_blelib_search_response_SearchResponse_Handler()
	{
		if (cb_search_Lcom_tuya_sdk_blelib_search_SearchRequest_Lcom_tuya_sdk_blelib_search_response_SearchResponse_ == null)
			cb_search_Lcom_tuya_sdk_blelib_search_SearchRequest_Lcom_tuya_sdk_blelib_search_response_SearchResponse_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_Search_Lcom_tuya_sdk_blelib_search_SearchRequest_Lcom_tuya_sdk_blelib_search_response_SearchResponse_);
		return cb_search_Lcom_tuya_sdk_blelib_search_SearchRequest_Lcom_tuya_sdk_blelib_search_response_SearchResponse_;
	}

	/// <summary>
	/// Maps both handles, the SearchRequest class and the search response interface, to managed
	/// objects and calls Search.
	/// </summary>
	static void n_Search_Lcom_tuya_sdk_blelib_search_SearchRequest_Lcom_tuya_sdk_blelib_search_response_SearchResponse_(IntPtr jnienv, IntPtr native__this, IntPtr native_request, IntPtr native_response)
	{
		global::Com.Tuya.Sdk.Blelib.BluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.BluetoothClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::Com.Tuya.Sdk.Blelib.Search.SearchRequest request = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.SearchRequest>(native_request, JniHandleOwnership.DoNotTransfer)!;
		global::Com.Tuya.Sdk.Blelib.Search.Response.ISearchResponse response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Search.Response.ISearchResponse>(native_response, JniHandleOwnership.DoNotTransfer)!;
		__this.Search(request, response);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='BluetoothClient']/method[@name='search' and count(parameter)=2 and parameter[1][@type='com.tuya.sdk.blelib.search.SearchRequest'] and parameter[2][@type='com.tuya.sdk.blelib.search.response.SearchResponse']]"
	[Register("search", "(Lcom/tuya/sdk/blelib/search/SearchRequest;Lcom/tuya/sdk/blelib/search/response/SearchResponse;)V", "GetSearch_Lcom_tuya_sdk_blelib_search_SearchRequest_Lcom_tuya_sdk_blelib_search_response_SearchResponse_Handler")]
	public virtual unsafe void Search(global::Com.Tuya.Sdk.Blelib.Search.SearchRequest request, global::Com.Tuya.Sdk.Blelib.Search.Response.ISearchResponse response)
	{
		// No string is involved, so no local reference is created and the finally block only keeps
		// both objects alive.
		const string __id = "search.(Lcom/tuya/sdk/blelib/search/SearchRequest;Lcom/tuya/sdk/blelib/search/response/SearchResponse;)V";
		try
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue[2];
			// SearchRequest is a class, so the object cast keeps the null test a reference
			// comparison; the response is an interface and needs no cast.
			__args[0] = new JniArgumentValue(((object)request) == null ? IntPtr.Zero : ((global::Java.Lang.Object)request).Handle);
			__args[1] = new JniArgumentValue((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object)response).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
		}
		finally
		{
			global::System.GC.KeepAlive(request);
			global::System.GC.KeepAlive(response);
		}
	}
	/// <summary>
	/// Delegate cache for stopSearch, which takes nothing and returns nothing.
	/// </summary>
	static Delegate cb_stopSearch;

#pragma warning disable 0169
	static Delegate GetStopSearchHandler()
	{
		if (cb_stopSearch == null)
			cb_stopSearch = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_StopSearch);
		return cb_stopSearch;
	}

	/// <summary>
	/// The smallest handler: map the Java object to its peer and call StopSearch, with no arguments
	/// to convert.
	/// </summary>
	static void n_StopSearch(IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Tuya.Sdk.Blelib.BluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.BluetoothClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.StopSearch();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='BluetoothClient']/method[@name='stopSearch' and count(parameter)=0]"
	[Register("stopSearch", "()V", "GetStopSearchHandler")]
	public virtual unsafe void StopSearch()
	{
		const string __id = "stopSearch.()V";
		try
		{
			// With no parameters and a void result, the call passes null for the arguments and the
			// finally block is empty.
			_members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
		}
		finally
		{
		}
	}
	/// <summary>
	/// Delegate cache for unindicate, which mirrors indicate but takes an unnotify response type.
	/// </summary>
	static Delegate cb_unindicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleUnnotifyResponse_;

#pragma warning disable 0169
	static Delegate GetUnindicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleUnnotifyResponse_Handler()
	{
		if (cb_unindicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleUnnotifyResponse_ == null)
			cb_unindicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleUnnotifyResponse_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_Unindicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleUnnotifyResponse_);
		return cb_unindicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleUnnotifyResponse_;
	}

	/// <summary>
	/// Converts the same four arguments as the indicate handler, except that the response becomes
	/// an IBleUnnotifyResponse.
	/// </summary>
	static void n_Unindicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleUnnotifyResponse_(IntPtr jnienv, IntPtr native__this, IntPtr native_mac, IntPtr native_service, IntPtr native_character, IntPtr native_response)
	{
		global::Com.Tuya.Sdk.Blelib.BluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.BluetoothClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string mac = JNIEnv.GetString(native_mac, JniHandleOwnership.DoNotTransfer)!;
		global::Java.Util.UUID service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID>(native_service, JniHandleOwnership.DoNotTransfer)!;
		global::Java.Util.UUID character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID>(native_character, JniHandleOwnership.DoNotTransfer)!;
		global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleUnnotifyResponse response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleUnnotifyResponse>(native_response, JniHandleOwnership.DoNotTransfer)!;
		__this.Unindicate(mac, service, character, response);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='BluetoothClient']/method[@name='unindicate' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='java.util.UUID'] and parameter[4][@type='com.tuya.sdk.blelib.connect.response.BleUnnotifyResponse']]"
	[Register("unindicate", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleUnnotifyResponse;)V", "GetUnindicate_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleUnnotifyResponse_Handler")]
	public virtual unsafe void Unindicate(string mac, global::Java.Util.UUID service, global::Java.Util.UUID character, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleUnnotifyResponse response)
	{
		// Marshaling matches Indicate; only the Java method name and the response type in the
		// signature differ.
		IntPtr native_mac = JNIEnv.NewString(mac);
		const string __id = "unindicate.(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleUnnotifyResponse;)V";
		try
		{
			// Four slots in the same order as Indicate: mac, service, characteristic, response.
			JniArgumentValue* __args = stackalloc JniArgumentValue[4];
			__args[0] = new JniArgumentValue(native_mac);
			__args[1] = new JniArgumentValue(((object)service) == null ? IntPtr.Zero : ((global::Java.Lang.Object)service).Handle);
			__args[2] = new JniArgumentValue(((object)character) == null ? IntPtr.Zero : ((global::Java.Lang.Object)character).Handle);
			__args[3] = new JniArgumentValue((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object)response).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
		}
		finally
		{
			JNIEnv.DeleteLocalRef(native_mac);
			global::System.GC.KeepAlive(service);
			global::System.GC.KeepAlive(character);
			global::System.GC.KeepAlive(response);
		}
	}
	/// <summary>
	/// Delegate cache for unnotify, sharing unindicate's parameter list and response type.
	/// </summary>
	static Delegate cb_unnotify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleUnnotifyResponse_;

#pragma warning disable 0169
	static Delegate GetUnnotify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleUnnotifyResponse_Handler()
	{
		if (cb_unnotify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleUnnotifyResponse_ == null)
			cb_unnotify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleUnnotifyResponse_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_Unnotify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleUnnotifyResponse_);
		return cb_unnotify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleUnnotifyResponse_;
	}

	/// <summary>
	/// Same conversions as the unindicate handler, finishing with a call to Unnotify.
	/// </summary>
	static void n_Unnotify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleUnnotifyResponse_(IntPtr jnienv, IntPtr native__this, IntPtr native_mac, IntPtr native_service, IntPtr native_character, IntPtr native_response)
	{
		global::Com.Tuya.Sdk.Blelib.BluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.BluetoothClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string mac = JNIEnv.GetString(native_mac, JniHandleOwnership.DoNotTransfer)!;
		global::Java.Util.UUID service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID>(native_service, JniHandleOwnership.DoNotTransfer)!;
		global::Java.Util.UUID character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID>(native_character, JniHandleOwnership.DoNotTransfer)!;
		global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleUnnotifyResponse response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleUnnotifyResponse>(native_response, JniHandleOwnership.DoNotTransfer)!;
		__this.Unnotify(mac, service, character, response);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='BluetoothClient']/method[@name='unnotify' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='java.util.UUID'] and parameter[4][@type='com.tuya.sdk.blelib.connect.response.BleUnnotifyResponse']]"
	[Register("unnotify", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleUnnotifyResponse;)V", "GetUnnotify_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Lcom_tuya_sdk_blelib_connect_response_BleUnnotifyResponse_Handler")]
	public virtual unsafe void Unnotify(string mac, global::Java.Util.UUID service, global::Java.Util.UUID character, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleUnnotifyResponse response)
	{
		// Identical marshaling to Unindicate; the method name in the key is what selects unnotify
		// on the Java side.
		IntPtr native_mac = JNIEnv.NewString(mac);
		const string __id = "unnotify.(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Lcom/tuya/sdk/blelib/connect/response/BleUnnotifyResponse;)V";
		try
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue[4];
			__args[0] = new JniArgumentValue(native_mac);
			__args[1] = new JniArgumentValue(((object)service) == null ? IntPtr.Zero : ((global::Java.Lang.Object)service).Handle);
			__args[2] = new JniArgumentValue(((object)character) == null ? IntPtr.Zero : ((global::Java.Lang.Object)character).Handle);
			__args[3] = new JniArgumentValue((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object)response).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
		}
		finally
		{
			JNIEnv.DeleteLocalRef(native_mac);
			global::System.GC.KeepAlive(service);
			global::System.GC.KeepAlive(character);
			global::System.GC.KeepAlive(response);
		}
	}
	/// <summary>
	/// Delegate cache for unregisterBluetoothBondListener, the counterpart of the register member
	/// with the same single-listener signature.
	/// </summary>
	static Delegate cb_unregisterBluetoothBondListener_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothBondListener_;

#pragma warning disable 0169
	static Delegate GetUnregisterBluetoothBondListener_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothBondListener_Handler()
	{
		if (cb_unregisterBluetoothBondListener_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothBondListener_ == null)
			cb_unregisterBluetoothBondListener_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothBondListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_UnregisterBluetoothBondListener_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothBondListener_);
		return cb_unregisterBluetoothBondListener_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothBondListener_;
	}

	/// <summary>
	/// Maps the listener handle to its managed object and calls UnregisterBluetoothBondListener.
	/// </summary>
	static void n_UnregisterBluetoothBondListener_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothBondListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
	{
		global::Com.Tuya.Sdk.Blelib.BluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.BluetoothClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::Com.Tuya.Sdk.Blelib.Receiver.Listener.BluetoothBondListener listener = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Receiver.Listener.BluetoothBondListener>(native_listener, JniHandleOwnership.DoNotTransfer)!;
		__this.UnregisterBluetoothBondListener(listener);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='BluetoothClient']/method[@name='unregisterBluetoothBondListener' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.blelib.receiver.listener.BluetoothBondListener']]"
	[Register("unregisterBluetoothBondListener", "(Lcom/tuya/sdk/blelib/receiver/listener/BluetoothBondListener;)V", "GetUnregisterBluetoothBondListener_Lcom_tuya_sdk_blelib_receiver_listener_BluetoothBondListener_Handler")]
	public virtual unsafe void UnregisterBluetoothBondListener(global::Com.Tuya.Sdk.Blelib.Receiver.Listener.BluetoothBondListener listener)
	{
		const string __id = "unregisterBluetoothBondListener.(Lcom/tuya/sdk/blelib/receiver/listener/BluetoothBondListener;)V";
		try
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			// The listener's existing handle is passed, so removing works only if Java recognises
			// the same object it was given at registration.
			__args[0] = new JniArgumentValue((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object)listener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
		}
		finally
		{
			global::System.GC.KeepAlive(listener);
		}
	}
	/// <summary>
	/// Delegate cache for unregisterBluetoothStateListener, the counterpart of
	/// registerBluetoothStateListener.
	/// </summary>
	static Delegate cb_unregisterBluetoothStateListener_Lcom_tuya_sdk_blelib_connect_listener_BluetoothStateListener_;

#pragma warning disable 0169
	static Delegate GetUnregisterBluetoothStateListener_Lcom_tuya_sdk_blelib_connect_listener_BluetoothStateListener_Handler()
	{
		if (cb_unregisterBluetoothStateListener_Lcom_tuya_sdk_blelib_connect_listener_BluetoothStateListener_ == null)
			cb_unregisterBluetoothStateListener_Lcom_tuya_sdk_blelib_connect_listener_BluetoothStateListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_UnregisterBluetoothStateListener_Lcom_tuya_sdk_blelib_connect_listener_BluetoothStateListener_);
		return cb_unregisterBluetoothStateListener_Lcom_tuya_sdk_blelib_connect_listener_BluetoothStateListener_;
	}

	/// <summary>
	/// Maps the listener handle and calls UnregisterBluetoothStateListener with it.
	/// </summary>
	static void n_UnregisterBluetoothStateListener_Lcom_tuya_sdk_blelib_connect_listener_BluetoothStateListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
	{
		global::Com.Tuya.Sdk.Blelib.BluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.BluetoothClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::Com.Tuya.Sdk.Blelib.Connect.Listener.BluetoothStateListener listener = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Listener.BluetoothStateListener>(native_listener, JniHandleOwnership.DoNotTransfer)!;
		__this.UnregisterBluetoothStateListener(listener);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='BluetoothClient']/method[@name='unregisterBluetoothStateListener' and count(parameter)=1 and parameter[1][@type='com.tuya.sdk.blelib.connect.listener.BluetoothStateListener']]"
	[Register("unregisterBluetoothStateListener", "(Lcom/tuya/sdk/blelib/connect/listener/BluetoothStateListener;)V", "GetUnregisterBluetoothStateListener_Lcom_tuya_sdk_blelib_connect_listener_BluetoothStateListener_Handler")]
	public virtual unsafe void UnregisterBluetoothStateListener(global::Com.Tuya.Sdk.Blelib.Connect.Listener.BluetoothStateListener listener)
	{
		const string __id = "unregisterBluetoothStateListener.(Lcom/tuya/sdk/blelib/connect/listener/BluetoothStateListener;)V";
		try
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			// Passes the listener by its existing handle, with IntPtr.Zero for null, exactly as
			// the register member does.
			__args[0] = new JniArgumentValue((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object)listener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
		}
		finally
		{
			global::System.GC.KeepAlive(listener);
		}
	}
	/// <summary>
	/// Delegate cache for unregisterConnectStatusListener, which takes the same device string and
	/// listener pair as the register member.
	/// </summary>
	static Delegate cb_unregisterConnectStatusListener_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_listener_BleConnectStatusListener_;

#pragma warning disable 0169
	static Delegate GetUnregisterConnectStatusListener_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_listener_BleConnectStatusListener_Handler()
	{
		if (cb_unregisterConnectStatusListener_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_listener_BleConnectStatusListener_ == null)
			cb_unregisterConnectStatusListener_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_listener_BleConnectStatusListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_UnregisterConnectStatusListener_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_listener_BleConnectStatusListener_);
		return cb_unregisterConnectStatusListener_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_listener_BleConnectStatusListener_;
	}

	/// <summary>
	/// Converts the device string and listener handle before calling the managed member.
	/// </summary>
	static void n_UnregisterConnectStatusListener_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_listener_BleConnectStatusListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_mac, IntPtr native_listener)
	{
		global::Com.Tuya.Sdk.Blelib.BluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.BluetoothClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string mac = JNIEnv.GetString(native_mac, JniHandleOwnership.DoNotTransfer)!;
		global::Com.Tuya.Sdk.Blelib.Connect.Listener.BleConnectStatusListener listener = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Listener.BleConnectStatusListener>(native_listener, JniHandleOwnership.DoNotTransfer)!;
		__this.UnregisterConnectStatusListener(mac, listener);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='BluetoothClient']/method[@name='unregisterConnectStatusListener' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.tuya.sdk.blelib.connect.listener.BleConnectStatusListener']]"
	[Register("unregisterConnectStatusListener", "(Ljava/lang/String;Lcom/tuya/sdk/blelib/connect/listener/BleConnectStatusListener;)V", "GetUnregisterConnectStatusListener_Ljava_lang_String_Lcom_tuya_sdk_blelib_connect_listener_BleConnectStatusListener_Handler")]
	public virtual unsafe void UnregisterConnectStatusListener(string mac, global::Com.Tuya.Sdk.Blelib.Connect.Listener.BleConnectStatusListener listener)
	{
		// Frees the string reference in the finally block and keeps the listener alive until the
		// Java call has returned.
		IntPtr native_mac = JNIEnv.NewString(mac);
		const string __id = "unregisterConnectStatusListener.(Ljava/lang/String;Lcom/tuya/sdk/blelib/connect/listener/BleConnectStatusListener;)V";
		try
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue[2];
			__args[0] = new JniArgumentValue(native_mac);
			__args[1] = new JniArgumentValue((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object)listener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
		}
		finally
		{
			JNIEnv.DeleteLocalRef(native_mac);
			global::System.GC.KeepAlive(listener);
		}
	}
	/// <summary>
	/// Delegate cache for write; the arrayB part of the name records the byte[] parameter in the
	/// JNI signature, written [B.
	/// </summary>
	static Delegate cb_write_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_;

#pragma warning disable 0169
	static Delegate GetWrite_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_Handler()
	{
		if (cb_write_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_ == null)
			cb_write_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_Write_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_);
		return cb_write_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_;
	}

	/// <summary>
	/// Handles a Java call carrying a byte array as well as the usual string, UUIDs and response;
	/// the array needs copying in both directions, unlike every other argument.
	/// </summary>
	static void n_Write_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_(IntPtr jnienv, IntPtr native__this, IntPtr native_mac, IntPtr native_service, IntPtr native_character, IntPtr native_value, IntPtr native_response)
	{
		global::Com.Tuya.Sdk.Blelib.BluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.BluetoothClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string mac = JNIEnv.GetString(native_mac, JniHandleOwnership.DoNotTransfer)!;
		global::Java.Util.UUID service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID>(native_service, JniHandleOwnership.DoNotTransfer)!;
		global::Java.Util.UUID character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID>(native_character, JniHandleOwnership.DoNotTransfer)!;
		// GetArray copies the Java byte[] into a new managed array, so the override works on a
		// copy rather than on the Java array itself.
		byte[] value = (byte[]?)JNIEnv.GetArray(native_value, JniHandleOwnership.DoNotTransfer, typeof(byte));
		global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleWriteResponse response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleWriteResponse>(native_response, JniHandleOwnership.DoNotTransfer)!;
		__this.Write(mac, service, character, value, response);
		// Copying back after the call makes any changes the override made to value visible to the
		// Java caller, keeping Java's shared-array behaviour. For example, Java passes {1, 2, 3},
		// the override sets value[0] = 9, and the Java array then reads {9, 2, 3}. The copy is
		// skipped when the array is null.
		if (value != null)
			JNIEnv.CopyArray(value, native_value);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='BluetoothClient']/method[@name='write' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='java.util.UUID'] and parameter[4][@type='byte[]'] and parameter[5][@type='com.tuya.sdk.blelib.connect.response.BleWriteResponse']]"
	[Register("write", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleWriteResponse;)V", "GetWrite_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_Handler")]
	public virtual unsafe void Write(string mac, global::Java.Util.UUID service, global::Java.Util.UUID character, byte[] value, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleWriteResponse response)
	{
		// Two local references are created before the try block: one for mac and one for the Java
		// copy of value.
		IntPtr native_mac = JNIEnv.NewString(mac);
		// NewArray copies value into a fresh Java byte[] and returns a local reference to it; the
		// Java method sees that copy, not the managed array, so the bytes written are those in
		// value at this moment.
		IntPtr native_value = JNIEnv.NewArray(value);
		const string __id = "write.(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleWriteResponse;)V";
		try
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue[5];
			__args[0] = new JniArgumentValue(native_mac);
			__args[1] = new JniArgumentValue(((object)service) == null ? IntPtr.Zero : ((global::Java.Lang.Object)service).Handle);
			__args[2] = new JniArgumentValue(((object)character) == null ? IntPtr.Zero : ((global::Java.Lang.Object)character).Handle);
			// The byte array's slot sits between the characteristic UUID and the response,
			// matching the [B position in the signature.
			__args[3] = new JniArgumentValue(native_value);
			__args[4] = new JniArgumentValue((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object)response).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
		}
		finally
		{
			JNIEnv.DeleteLocalRef(native_mac);
			// After the call, CopyArray brings any changes Java made to its copy back into value,
			// so a caller that reuses the array sees what Java left in it; the copy and the
			// release of the array reference are both skipped when value is null.
			if (value != null)
			{
				JNIEnv.CopyArray(native_value, value);
				JNIEnv.DeleteLocalRef(native_value);
			}
			// All four object arguments are kept reachable until after the Java call and the
			// copy-back above have finished.
			global::System.GC.KeepAlive(service);
			global::System.GC.KeepAlive(character);
			global::System.GC.KeepAlive(value);
			global::System.GC.KeepAlive(response);
		}
	}
	/// <summary>
	/// Delegate cache for writeDescriptor, which adds a descriptor UUID to write's argument list,
	/// giving six parameters.
	/// </summary>
	static Delegate cb_writeDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_;

#pragma warning disable 0169
	static Delegate GetWriteDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_Handler()
	{
		if (cb_writeDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_ == null)
			cb_writeDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_WriteDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_);
		return cb_writeDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_;
	}

	/// <summary>
	/// Same two-way array handling as the write handler, with one more UUID converted; the
	/// copy-back after the call returns the override's changes to the Java array.
	/// </summary>
	static void n_WriteDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_(IntPtr jnienv, IntPtr native__this, IntPtr native_mac, IntPtr native_service, IntPtr native_character, IntPtr native_descriptor, IntPtr native_value, IntPtr native_response)
	{
		global::Com.Tuya.Sdk.Blelib.BluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.BluetoothClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string mac = JNIEnv.GetString(native_mac, JniHandleOwnership.DoNotTransfer)!;
		global::Java.Util.UUID service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID>(native_service, JniHandleOwnership.DoNotTransfer)!;
		global::Java.Util.UUID character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID>(native_character, JniHandleOwnership.DoNotTransfer)!;
		global::Java.Util.UUID descriptor = global::Java.Lang.Object.GetObject<global::Java.Util.UUID>(native_descriptor, JniHandleOwnership.DoNotTransfer)!;
		// The managed array is a copy of the Java bytes; without the CopyArray below, changes made
		// by the override would be lost to the Java caller.
		byte[] value = (byte[]?)JNIEnv.GetArray(native_value, JniHandleOwnership.DoNotTransfer, typeof(byte));
		global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleWriteResponse response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleWriteResponse>(native_response, JniHandleOwnership.DoNotTransfer)!;
		__this.WriteDescriptor(mac, service, character, descriptor, value, response);
		if (value != null)
			JNIEnv.CopyArray(value, native_value);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='BluetoothClient']/method[@name='writeDescriptor' and count(parameter)=6 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='java.util.UUID'] and parameter[4][@type='java.util.UUID'] and parameter[5][@type='byte[]'] and parameter[6][@type='com.tuya.sdk.blelib.connect.response.BleWriteResponse']]"
	[Register("writeDescriptor", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleWriteResponse;)V", "GetWriteDescriptor_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_Handler")]
	public virtual unsafe void WriteDescriptor(string mac, global::Java.Util.UUID service, global::Java.Util.UUID character, global::Java.Util.UUID descriptor, byte[] value, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleWriteResponse response)
	{
		// As in Write, a string reference and an array reference are created up front and released
		// in the finally block.
		IntPtr native_mac = JNIEnv.NewString(mac);
		IntPtr native_value = JNIEnv.NewArray(value);
		const string __id = "writeDescriptor.(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleWriteResponse;)V";
		try
		{
			// Six slots in signature order: mac, service, characteristic, descriptor, the byte
			// array, then response. The array sits in slot 4 because the descriptor UUID precedes
			// it.
			JniArgumentValue* __args = stackalloc JniArgumentValue[6];
			__args[0] = new JniArgumentValue(native_mac);
			__args[1] = new JniArgumentValue(((object)service) == null ? IntPtr.Zero : ((global::Java.Lang.Object)service).Handle);
			__args[2] = new JniArgumentValue(((object)character) == null ? IntPtr.Zero : ((global::Java.Lang.Object)character).Handle);
			__args[3] = new JniArgumentValue(((object)descriptor) == null ? IntPtr.Zero : ((global::Java.Lang.Object)descriptor).Handle);
			__args[4] = new JniArgumentValue(native_value);
			__args[5] = new JniArgumentValue((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object)response).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
		}
		finally
		{
			JNIEnv.DeleteLocalRef(native_mac);
			// Copies Java's version of the bytes back into value and then frees the array
			// reference; a null value skips both steps.
			if (value != null)
			{
				JNIEnv.CopyArray(native_value, value);
				JNIEnv.DeleteLocalRef(native_value);
			}
			global::System.GC.KeepAlive(service);
			global::System.GC.KeepAlive(character);
			global::System.GC.KeepAlive(descriptor);
			global::System.GC.KeepAlive(value);
			global::System.GC.KeepAlive(response);
		}
	}
	/// <summary>
	/// Delegate cache for writeNoRsp, whose signature is identical to write's.
	/// </summary>
	static Delegate cb_writeNoRsp_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_;

#pragma warning disable 0169
	static Delegate GetWriteNoRsp_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_Handler()
	{
		if (cb_writeNoRsp_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_ == null)
			cb_writeNoRsp_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_WriteNoRsp_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_);
		return cb_writeNoRsp_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_;
	}

	/// <summary>
	/// Mirrors the write handler, including the copy-back into the Java array, but calls WriteNoRsp
	/// so the two routes can be overridden separately.
	/// </summary>
	static void n_WriteNoRsp_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_(IntPtr jnienv, IntPtr native__this, IntPtr native_mac, IntPtr native_service, IntPtr native_character, IntPtr native_value, IntPtr native_response)
	{
		global::Com.Tuya.Sdk.Blelib.BluetoothClient __this = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.BluetoothClient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string mac = JNIEnv.GetString(native_mac, JniHandleOwnership.DoNotTransfer)!;
		global::Java.Util.UUID service = global::Java.Lang.Object.GetObject<global::Java.Util.UUID>(native_service, JniHandleOwnership.DoNotTransfer)!;
		global::Java.Util.UUID character = global::Java.Lang.Object.GetObject<global::Java.Util.UUID>(native_character, JniHandleOwnership.DoNotTransfer)!;
		byte[] value = (byte[]?)JNIEnv.GetArray(native_value, JniHandleOwnership.DoNotTransfer, typeof(byte));
		global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleWriteResponse response = global::Java.Lang.Object.GetObject<global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleWriteResponse>(native_response, JniHandleOwnership.DoNotTransfer)!;
		__this.WriteNoRsp(mac, service, character, value, response);
		if (value != null)
			JNIEnv.CopyArray(value, native_value);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.tuya.sdk.blelib']/class[@name='BluetoothClient']/method[@name='writeNoRsp' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='java.util.UUID'] and parameter[4][@type='byte[]'] and parameter[5][@type='com.tuya.sdk.blelib.connect.response.BleWriteResponse']]"
	[Register("writeNoRsp", "(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleWriteResponse;)V", "GetWriteNoRsp_Ljava_lang_String_Ljava_util_UUID_Ljava_util_UUID_arrayBLcom_tuya_sdk_blelib_connect_response_BleWriteResponse_Handler")]
	public virtual unsafe void WriteNoRsp(string mac, global::Java.Util.UUID service, global::Java.Util.UUID character, byte[] value, global::Com.Tuya.Sdk.Blelib.Connect.Response.IBleWriteResponse response)
	{
		// Marshals exactly as Write does; the method name in the key is the only thing that
		// distinguishes the two writes on the Java side.
		IntPtr native_mac = JNIEnv.NewString(mac);
		IntPtr native_value = JNIEnv.NewArray(value);
		const string __id = "writeNoRsp.(Ljava/lang/String;Ljava/util/UUID;Ljava/util/UUID;[BLcom/tuya/sdk/blelib/connect/response/BleWriteResponse;)V";
		try
		{
			// Five slots in the same order as Write: mac, service, characteristic, byte array,
			// response.
			JniArgumentValue* __args = stackalloc JniArgumentValue[5];
			__args[0] = new JniArgumentValue(native_mac);
			__args[1] = new JniArgumentValue(((object)service) == null ? IntPtr.Zero : ((global::Java.Lang.Object)service).Handle);
			__args[2] = new JniArgumentValue(((object)character) == null ? IntPtr.Zero : ((global::Java.Lang.Object)character).Handle);
			__args[3] = new JniArgumentValue(native_value);
			__args[4] = new JniArgumentValue((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object)response).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
		}
		finally
		{
			JNIEnv.DeleteLocalRef(native_mac);
			// The copy-back and release mirror Write: Java's version of the bytes returns to value
			// before the array reference is deleted, and both are skipped for a null array.
			if (value != null)
			{
				JNIEnv.CopyArray(native_value, value);
				JNIEnv.DeleteLocalRef(native_value);
			}
			global::System.GC.KeepAlive(service);
			global::System.GC.KeepAlive(character);
			global::System.GC.KeepAlive(value);
			global::System.GC.KeepAlive(response);
		}
	}
}
}
