/*
 * Exposes the fields of a Java ConfigParams object to C# as properties, reading and writing them
 * directly through JNI field access rather than through Java getter or setter methods. Each string
 * property passes a "name.signature" field id to a shared pair of helpers, which look the field up
 * through the static peer-member table. The scan bean property does the same with an object
 * reference. Instances only wrap Java objects created elsewhere, since the only constructor takes
 * an existing handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tuya.Smart.Sdk.Config.Ble.Api.Bean
{
    [Register("com/tuya/smart/sdk/config/ble/api/bean/ConfigParams", DoNotGenerateAcw = true)]
    public class ConfigParams : Java.Lang.Object
    {
        /// <summary>
        /// Cached JNI lookup table for this Java class, and every field access below goes through
        /// it, so the class name here must match the Java class exactly.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/tuya/smart/sdk/config/ble/api/bean/ConfigParams", typeof(ConfigParams));

        /// <summary>
        /// Wraps an existing Java reference, and transfer says whether this wrapper takes over
        /// ownership of that reference.
        /// </summary>
        protected ConfigParams(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        [Register("authKey")]
        public string AuthKey
        {
            get { return GetStringField("authKey.Ljava/lang/String;"); }
            set { SetStringField("authKey.Ljava/lang/String;", value); }
        }

        [Register("password")]
        public string Password
        {
            get { return GetStringField("password.Ljava/lang/String;"); }
            set { SetStringField("password.Ljava/lang/String;", value); }
        }

        [Register("random")]
        public string Random
        {
            get { return GetStringField("random.Ljava/lang/String;"); }
            set { SetStringField("random.Ljava/lang/String;", value); }
        }

        [Register("scanBean")]
        public BLEScanBean ScanBean
        {
            get
            {
                // The local reference returned by the field read is passed to GetObject with
                // TransferLocalRef, so the wrapper takes ownership and no separate delete is
                // needed.
                JniObjectReference reference = _members.InstanceFields.GetObjectValue("scanBean.Lcom/tuya/smart/sdk/config/ble/api/bean/BLEScanBean;", this);
                return GetObject<BLEScanBean>(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                // A temporary local reference is made for the value and deleted in the finally
                // block, so it is released even if the field write throws.
                IntPtr handle = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("scanBean.Lcom/tuya/smart/sdk/config/ble/api/bean/BLEScanBean;", this, new JniObjectReference(handle, JniObjectReferenceType.Invalid));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(handle);
                }
            }
        }

        [Register("ssid")]
        public string Ssid
        {
            get { return GetStringField("ssid.Ljava/lang/String;"); }
            set { SetStringField("ssid.Ljava/lang/String;", value); }
        }

        [Register("token")]
        public string Token
        {
            get { return GetStringField("token.Ljava/lang/String;"); }
            set { SetStringField("token.Ljava/lang/String;", value); }
        }

        private string GetStringField(string fieldId)
        {
            JniObjectReference reference = _members.InstanceFields.GetObjectValue(fieldId, this);
            // TransferLocalRef makes GetString release the local reference after copying the Java
            // string into a managed string.
            return JNIEnv.GetString(reference.Handle, JniHandleOwnership.TransferLocalRef);
        }

        private void SetStringField(string fieldId, string value)
        {
            // A new Java string is created from value, and its local reference is deleted
            // afterwards because the field keeps its own reference to the string.
            IntPtr handle = JNIEnv.NewString(value);
            try
            {
                _members.InstanceFields.SetValue(fieldId, this, new JniObjectReference(handle, JniObjectReferenceType.Invalid));
            }
            finally
            {
                JNIEnv.DeleteLocalRef(handle);
            }
        }
    }
}
