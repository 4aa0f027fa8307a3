// Stands in for the AndroidX (Xamarin.AndroidX.*) and Google Material (Xamarin.Google.Android.Material)
// bindings (can't be had here): the app-compat activity and views, and the notification compat
// helpers, as the code uses them. A built notification carries its texts.
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Runtime;

namespace AndroidX.AppCompat.App
{
	[Register ("androidx/appcompat/app/AppCompatActivity", DoNotGenerateAcw = true)]
	public class AppCompatActivity : Android.App.Activity
	{
		public AppCompatActivity () { }
		protected AppCompatActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public virtual void OnSupportActionModeStarted (AndroidX.AppCompat.View.ActionMode mode) { }
	}
}

namespace AndroidX.AppCompat.View
{
	[Register ("androidx/appcompat/view/ActionMode", DoNotGenerateAcw = true)]
	public abstract class ActionMode : Java.Lang.Object { }
}

namespace AndroidX.AppCompat.Widget
{
	[Register ("androidx/appcompat/widget/ActionBarContextView", DoNotGenerateAcw = true)]
	public class ActionBarContextView : Android.Views.ViewGroup
	{
		public ActionBarContextView (Context context) : base (context) { }
	}

	[Register ("androidx/appcompat/widget/ActionMenuView", DoNotGenerateAcw = true)]
	public class ActionMenuView : Android.Widget.LinearLayout
	{
		public ActionMenuView (Context context) : base (context) { }
	}

	[Register ("androidx/appcompat/widget/AppCompatTextView", DoNotGenerateAcw = true)]
	public class AppCompatTextView : Android.Widget.TextView
	{
		public AppCompatTextView (Context context) : base (context) { }
	}

	[Register ("androidx/appcompat/widget/AppCompatImageView", DoNotGenerateAcw = true)]
	public class AppCompatImageView : Android.Widget.ImageView
	{
		public AppCompatImageView (Context context) : base (context) { }
	}
}

namespace AndroidX.Core.App
{
	[Register ("androidx/core/app/NotificationCompat", DoNotGenerateAcw = true)]
	public class NotificationCompat : Java.Lang.Object
	{
		public class Builder : Java.Lang.Object
		{
			readonly Android.App.Notification notification = new Android.App.Notification ();
			public Builder (Context context, string channelId) { }
			public Builder SetContentTitle (string title) { notification.Extras.PutString ("android.title", title); return this; }
			public Builder SetContentText (string text) { notification.Extras.PutString ("android.text", text); return this; }
			/// <summary>
			/// Icon, sound, channel and content intent are dropped here, unlike AndroidX, whose
			/// built notification carries them.
			/// </summary>
			public Builder SetSmallIcon (int icon) => this;
			public Builder SetSound (Android.Net.Uri sound) => this;
			public Builder SetChannelId (string channelId) => this;
			public Builder SetContentIntent (Android.App.PendingIntent intent) => this;
			public Android.App.Notification Build () => notification;
		}
	}

	[Register ("androidx/core/app/NotificationManagerCompat", DoNotGenerateAcw = true)]
	public sealed class NotificationManagerCompat : Java.Lang.Object
	{
		public static NotificationManagerCompat From (Context context) => new NotificationManagerCompat ();
		/// <summary>
		/// Always true here, while AndroidX reports whether the user has notifications for the app
		/// switched on.
		/// </summary>
		public bool AreNotificationsEnabled () => true;
	}
}

namespace AndroidX.Core.View
{
	[Register ("androidx/core/view/ViewCompat", DoNotGenerateAcw = true)]
	public class ViewCompat : Java.Lang.Object { }
}

namespace Google.Android.Material.TextField
{
	[Register ("com/google/android/material/textfield/TextInputLayout", DoNotGenerateAcw = true)]
	public class TextInputLayout : global::Android.Widget.LinearLayout
	{
		/// <summary>
		/// The stub makes and adds its own EditText, whereas in Material, EditText stays null until
		/// an EditText child is added to the layout.
		/// </summary>
		public TextInputLayout (Context context) : base (context) { EditText = new global::Android.Widget.EditText (context); AddView (EditText); }
		public global::Android.Widget.EditText EditText { get; }
	}
}
