// Stands in for the Firebase (Xamarin.Firebase.*) and Facebook (Xamarin.Facebook.*) Android bindings
// (can't be had here): apps are registered in-process; analytics events and dynamic links go nowhere.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Firebase
{
	[Register ("com/google/firebase/FirebaseOptions", DoNotGenerateAcw = true)]
	public sealed class FirebaseOptions : Java.Lang.Object
	{
		FirebaseOptions () { }
		public string ApplicationId { get; private set; }
		public string ApiKey { get; private set; }
		public string DatabaseUrl { get; private set; }
		public string StorageBucket { get; private set; }
		public string GcmSenderId { get; private set; }

		public sealed class Builder : Java.Lang.Object
		{
			readonly FirebaseOptions options = new FirebaseOptions ();
			public Builder SetApplicationId (string value) { options.ApplicationId = value; return this; }
			public Builder SetApiKey (string value) { options.ApiKey = value; return this; }
			public Builder SetDatabaseUrl (string value) { options.DatabaseUrl = value; return this; }
			public Builder SetStorageBucket (string value) { options.StorageBucket = value; return this; }
			public Builder SetGcmSenderId (string value) { options.GcmSenderId = value; return this; }
			/// <summary>
			/// Build hands back the options object itself, so a later Set call on this builder
			/// changes options already built, unlike Firebase, whose built options do not change.
			/// </summary>
			public FirebaseOptions Build () => options;
		}
	}

	[Register ("com/google/firebase/FirebaseApp", DoNotGenerateAcw = true)]
	public class FirebaseApp : Java.Lang.Object
	{
		static readonly List<FirebaseApp> apps = new List<FirebaseApp> ();
		FirebaseApp (string name, FirebaseOptions options)
		{
			Name = name;
			Options = options;
		}
		public string Name { get; }
		public FirebaseOptions Options { get; }
		public static IList<FirebaseApp> GetApps (Context context) => apps.AsReadOnly ();
		public static FirebaseApp InitializeApp (Context context, FirebaseOptions options)
		{
			// Every call adds one more app named "[DEFAULT]" here, where Firebase throws once a
			// default app already exists.
			var app = new FirebaseApp ("[DEFAULT]", options);
			apps.Add (app);
			return app;
		}
	}
}

namespace Firebase.Analytics
{
	[Register ("com/google/firebase/analytics/FirebaseAnalytics", DoNotGenerateAcw = true)]
	public sealed class FirebaseAnalytics : Java.Lang.Object
	{
		static readonly FirebaseAnalytics instance = new FirebaseAnalytics ();
		public static FirebaseAnalytics GetInstance (Context context) => instance;
		public void LogEvent (string name, Bundle parameters) { }
	}
}

namespace Firebase.DynamicLinks
{
	[Register ("com/google/firebase/dynamiclinks/FirebaseDynamicLinks", DoNotGenerateAcw = true)]
	public class FirebaseDynamicLinks : Java.Lang.Object
	{
		public static FirebaseDynamicLinks Instance { get; } = new FirebaseDynamicLinks ();
		public System.Threading.Tasks.Task<Java.Lang.Object> GetDynamicLink (Intent intent) => System.Threading.Tasks.Task.FromResult<Java.Lang.Object> (null);
	}
}

namespace Xamarin.Facebook
{
	[Register ("com/facebook/FacebookSdk", DoNotGenerateAcw = true)]
	public sealed class FacebookSdk : Java.Lang.Object
	{
		public static string ApplicationId { get; set; }
		public static void SdkInitialize (Context applicationContext) { }
	}
}

namespace Xamarin.Facebook.AppEvents
{
	[Register ("com/facebook/appevents/AppEventsLogger", DoNotGenerateAcw = true)]
	public class AppEventsLogger : Java.Lang.Object
	{
		public static void ActivateApp (Android.App.Application application, string applicationId) { }
		public static AppEventsLogger NewLogger (Context context) => new AppEventsLogger ();
		public void LogEvent (string eventName, Bundle parameters) { }
	}
}
