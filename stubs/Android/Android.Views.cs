// Stands in for Android.Views and Android.Widget of Mono.Android (can't be had here): views keep
// their properties and raise their events when managed code changes them; nothing is laid out or
// drawn without a display.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Java.Interop;

namespace Android.Views
{
	public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }
	[Flags] public enum GravityFlags { Left = 3, Center = 17 }
	public enum DescendantFocusability { BeforeDescendants = 131072, AfterDescendants = 262144, BlockDescendants = 393216 }
	public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3 }

	[Register ("android/view/View", DoNotGenerateAcw = true)]
	public class View : Java.Lang.Object
	{
		public View (Context context) { Context = context; }
		/// <summary>
		/// The attribute set and style are ignored in this stub; Android reads the view's XML
		/// attributes and style from them.
		/// </summary>
		public View (Context context, IAttributeSet attrs) : this (context) { }
		public View (Context context, IAttributeSet attrs, int defStyleAttr) : this (context) { }
		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Context Context { get; }
		public int Id { get; set; }
		public IViewParent Parent { get; internal set; }
		public virtual Drawable Background { get; set; }
		public virtual bool Selected { get; set; }
		public virtual bool Pressed { get; set; }
		public virtual bool Enabled { get; set; } = true;
		public ViewStates Visibility { get; set; }
		/// <summary>
		/// Width and Height keep 0 in this stub, since no layout runs to set them as Android does.
		/// </summary>
		public int Width { get; private set; }
		public int Height { get; private set; }
		public int MeasuredWidth { get; private set; }
		public int MeasuredHeight { get; private set; }

		public virtual void SetBackgroundColor (Color color) => Background = new ColorDrawable (color);
		public View FindViewById (int id) => FindViewTraversal (id);
		internal virtual View FindViewTraversal (int id) => Id == id ? this : null;
		protected void SetMeasuredDimension (int measuredWidth, int measuredHeight)
		{
			MeasuredWidth = measuredWidth;
			MeasuredHeight = measuredHeight;
		}
		/// <summary>
		/// Takes the size bits of each spec and drops the mode. For example, an exact spec of 300
		/// gives 300, and an unspecified spec with size 0 gives 0. Android's default uses the
		/// suggested minimum size in the unspecified case.
		/// </summary>
		protected virtual void OnMeasure (int widthMeasureSpec, int heightMeasureSpec) => SetMeasuredDimension (widthMeasureSpec & 0x3fffffff, heightMeasureSpec & 0x3fffffff);
		protected virtual void OnSizeChanged (int w, int h, int oldw, int oldh) { }
		/// <summary>
		/// Only calls OnDraw in this stub; Android also draws the background and the children.
		/// </summary>
		public virtual void Draw (Canvas canvas) => OnDraw (canvas);
		protected virtual void OnDraw (Canvas canvas) { }
		public virtual bool OnTouchEvent (MotionEvent e) => false;
	}

	[Register ("android/view/ViewParent", "", "Android.Views.IViewParentInvoker")]
	public interface IViewParent : IJavaObject, IJavaPeerable
	{
		void RequestDisallowInterceptTouchEvent (bool disallowIntercept);
	}

	[Register ("android/view/ViewGroup", DoNotGenerateAcw = true)]
	public abstract class ViewGroup : View, IViewParent
	{
		readonly List<View> children = new List<View> ();

		protected ViewGroup (Context context) : base (context) { }
		protected ViewGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public int ChildCount => children.Count;
		public DescendantFocusability DescendantFocusability { get; set; }
		public event EventHandler<ChildViewAddedEventArgs> ChildViewAdded;

		public View GetChildAt (int index) => index >= 0 && index < children.Count ? children [index] : null;
		/// <summary>
		/// Adds a child that already has a parent again and reparents it in this stub; Android
		/// throws IllegalStateException.
		/// </summary>
		public virtual void AddView (View child)
		{
			children.Add (child);
			child.Parent = this;
			ChildViewAdded?.Invoke (this, new ChildViewAddedEventArgs (this, child));
		}
		public virtual void RequestDisallowInterceptTouchEvent (bool disallowIntercept) { }
		internal override View FindViewTraversal (int id)
		{
			if (Id == id)
				return this;
			foreach (var child in children) {
				var found = child.FindViewTraversal (id);
				if (found != null)
					return found;
			}
			return null;
		}

		public class ChildViewAddedEventArgs : EventArgs
		{
			public ChildViewAddedEventArgs (View parent, View child)
			{
				Parent = parent;
				Child = child;
			}
			public View Parent { get; }
			public View Child { get; }
		}
	}

	[Register ("android/view/MotionEvent", DoNotGenerateAcw = true)]
	public sealed class MotionEvent : Java.Lang.Object
	{
		public MotionEvent (MotionEventActions action, float x, float y)
		{
			Action = action;
			X = x;
			Y = y;
		}
		public MotionEventActions Action { get; }
		public float X { get; }
		public float Y { get; }
		public float GetY () => Y;
	}

	// A layout resource has nothing to inflate here: the inflater returns no view.
	[Register ("android/view/LayoutInflater", DoNotGenerateAcw = true)]
	public abstract class LayoutInflater : Java.Lang.Object
	{
		public static LayoutInflater FromContext (Context context) => new Inflater ();
		public View Inflate (int resource, ViewGroup root) => null;
		sealed class Inflater : LayoutInflater { }
	}

	[Register ("android/view/Window", DoNotGenerateAcw = true)]
	public class Window : Java.Lang.Object
	{
		public View DecorView { get; internal set; }
	}

	[Register ("android/view/SurfaceHolder", "", "Android.Views.ISurfaceHolderInvoker")]
	public interface ISurfaceHolder : IJavaObject, IJavaPeerable { }

	[Register ("android/view/Surface", DoNotGenerateAcw = true)]
	public class Surface : Java.Lang.Object { }

	[Register ("android/view/SurfaceView", DoNotGenerateAcw = true)]
	public class SurfaceView : View
	{
		public SurfaceView (Context context) : base (context) { }
		public SurfaceView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected SurfaceView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/view/TextureView", DoNotGenerateAcw = true)]
	public class TextureView : View
	{
		public TextureView (Context context) : base (context) { }
	}
}

namespace Android.Widget
{
	using Android.Views;

	[Register ("android/widget/FrameLayout", DoNotGenerateAcw = true)]
	public class FrameLayout : ViewGroup
	{
		public FrameLayout (Context context) : base (context) { }
		protected FrameLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/widget/LinearLayout", DoNotGenerateAcw = true)]
	public class LinearLayout : ViewGroup
	{
		public LinearLayout (Context context) : base (context) { }
		protected LinearLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/widget/TextView", DoNotGenerateAcw = true)]
	public class TextView : View
	{
		public TextView (Context context) : base (context) { }
		protected TextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		Java.Lang.ICharSequence textFormatted;
		/// <summary>
		/// Setting Text leaves TextFormatted as it was in this stub; on Android both read back the
		/// same content.
		/// </summary>
		public string Text { get; set; }
		public Java.Lang.ICharSequence TextFormatted {
			get => textFormatted;
			set {
				textFormatted = value;
				Text = value?.ToString ();
			}
		}
		public Android.Text.Method.IMovementMethod MovementMethod { get; set; }
		public ColorStateList TextColors { get; private set; }
		public virtual InputTypes InputType { get; set; }
		public void SetTextColor (ColorStateList colors) => TextColors = colors;
		public void SetRawInputType ([GeneratedEnum] InputTypes type) => InputType = type;

		// A finger taps the character at offset: as on Android, only a LinkMovementMethod hands the tap
		// to the ClickableSpan there.
		public void TapAt (int offset)
		{
			if (MovementMethod is Android.Text.Method.LinkMovementMethod && TextFormatted is SpannableString spans)
				spans.SpanAt<Android.Text.Style.ClickableSpan> (offset)?.OnClick (this);
		}
	}

	[Register ("android/widget/EditText", DoNotGenerateAcw = true)]
	public class EditText : TextView
	{
		public EditText (Context context) : base (context) { }
		protected EditText (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/widget/ImageView", DoNotGenerateAcw = true)]
	public class ImageView : View
	{
		public ImageView (Context context) : base (context) { }
		public Color ColorFilter { get; private set; }
		public void SetColorFilter (Color color) => ColorFilter = color;
	}

	[Register ("android/widget/ProgressBar", DoNotGenerateAcw = true)]
	public class ProgressBar : View
	{
		int progress;
		public ProgressBar (Context context) : base (context) { }
		public ProgressBar (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public ProgressBar (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected ProgressBar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual int Min { get; set; }
		public virtual int Max { get; set; } = 100;
		public virtual int Progress {
			get => progress;
			set => progress = Math.Max (Min, Math.Min (Max, value));
		}
		public Drawable ProgressDrawable { get; set; } = new LayerDrawable (
			new Drawable [] { new GradientDrawable (), new GradientDrawable (), new GradientDrawable () },
			new [] { Android.Resource.Id.Background, Android.Resource.Id.SecondaryProgress, Android.Resource.Id.Progress });
		public ColorStateList ProgressTintList { get; set; }
		public PorterDuff.Mode ProgressTintMode { get; set; }
		public ColorStateList ProgressBackgroundTintList { get; set; }
		public PorterDuff.Mode ProgressBackgroundTintMode { get; set; }
		public ColorStateList SecondaryProgressTintList { get; set; }
		public PorterDuff.Mode SecondaryProgressTintMode { get; set; }
	}

	[Register ("android/widget/AbsSeekBar", DoNotGenerateAcw = true)]
	public abstract class AbsSeekBar : ProgressBar
	{
		protected AbsSeekBar (Context context) : base (context) { }
		protected AbsSeekBar (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected AbsSeekBar (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected AbsSeekBar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Drawable Thumb { get; private set; }
		public ColorStateList ThumbTintList { get; set; }
		public bool SplitTrack { get; set; } = true;
		public void SetThumb (Drawable thumb) => Thumb = thumb;
	}

	[Register ("android/widget/SeekBar", DoNotGenerateAcw = true)]
	public class SeekBar : AbsSeekBar
	{
		public SeekBar (Context context) : base (context) { }
		public SeekBar (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public SeekBar (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected SeekBar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		IOnSeekBarChangeListener listener;

		public virtual void SetOnSeekBarChangeListener (IOnSeekBarChangeListener l) => listener = l;

		// A finger puts the thumb down, drags it to progress and lifts it: the listener hears each step, as Android tells it.
		public void Drag (int progress)
		{
			listener?.OnStartTrackingTouch (this);
			int old = Progress;
			Progress = progress;
			if (Progress != old)
				listener?.OnProgressChanged (this, Progress, true);
			listener?.OnStopTrackingTouch (this);
		}

		[Register ("android/widget/SeekBar$OnSeekBarChangeListener", "", "Android.Widget.SeekBar/IOnSeekBarChangeListenerInvoker")]
		public interface IOnSeekBarChangeListener : IJavaObject, IJavaPeerable
		{
			void OnProgressChanged (SeekBar seekBar, int progress, bool fromUser);
			void OnStartTrackingTouch (SeekBar seekBar);
			void OnStopTrackingTouch (SeekBar seekBar);
		}
	}

	[Register ("android/widget/NumberPicker", DoNotGenerateAcw = true)]
	public class NumberPicker : LinearLayout
	{
		int value;
		public NumberPicker (Context context) : base (context) { }
		/// <summary>
		/// The attribute set is dropped in this stub, as in View.
		/// </summary>
		public NumberPicker (Context context, IAttributeSet attrs) : base (context) { }
		protected NumberPicker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public bool WrapSelectorWheel { get; set; }
		public int MinValue { get; set; }
		public int MaxValue { get; set; }
		public string [] DisplayedValues { get; private set; }
		public int Value {
			get => value;
			set {
				int old = this.value;
				// Clamps to MinValue..MaxValue even when WrapSelectorWheel is set, where Android
				// wraps past an end. It also raises ValueChanged for a value set from code, which
				// Android's setValue does not report to the listener.
				this.value = Math.Max (MinValue, Math.Min (MaxValue, value));
				if (old != this.value)
					ValueChanged?.Invoke (this, new ValueChangeEventArgs (this, old, this.value));
			}
		}
		public event EventHandler<ValueChangeEventArgs> ValueChanged;
		public void SetDisplayedValues (string [] displayedValues) => DisplayedValues = displayedValues;

		public class ValueChangeEventArgs : EventArgs
		{
			public ValueChangeEventArgs (NumberPicker picker, int oldVal, int newVal)
			{
				Picker = picker;
				OldVal = oldVal;
				NewVal = newVal;
			}
			public NumberPicker Picker { get; }
			public int OldVal { get; }
			public int NewVal { get; }
		}
	}

	// Widget content is kept per view id; a home screen to show it does not exist here.
	[Register ("android/widget/RemoteViews", DoNotGenerateAcw = true)]
	public class RemoteViews : Java.Lang.Object
	{
		public RemoteViews (string packageName, int layoutId)
		{
			PackageName = packageName;
			LayoutId = layoutId;
		}
		public string PackageName { get; }
		public int LayoutId { get; }
		public IDictionary<int, string> Texts { get; } = new Dictionary<int, string> ();
		public IDictionary<int, ViewStates> Visibilities { get; } = new Dictionary<int, ViewStates> ();
		public IDictionary<int, Android.App.PendingIntent> ClickIntents { get; } = new Dictionary<int, Android.App.PendingIntent> ();
		public IDictionary<int, Color> TextColors { get; } = new Dictionary<int, Color> ();
		public IDictionary<int, int []> CompoundDrawables { get; } = new Dictionary<int, int []> ();

		public void SetViewVisibility (int viewId, [GeneratedEnum] ViewStates visibility) => Visibilities [viewId] = visibility;
		public void SetTextViewText (int viewId, string text) => Texts [viewId] = text;
		public void SetOnClickPendingIntent (int viewId, Android.App.PendingIntent pendingIntent) => ClickIntents [viewId] = pendingIntent;
		public void SetTextViewCompoundDrawables (int viewId, int left, int top, int right, int bottom) => CompoundDrawables [viewId] = new [] { left, top, right, bottom };
		public void SetTextColor (int viewId, Color color) => TextColors [viewId] = color;
	}

	// A month calendar between MinDate and MaxDate (Android's own limits, 1900 to 2100, until they are
	// set); dates are milliseconds since 1970 UTC, days are the local time zone's.
	[Register ("android/widget/CalendarView", DoNotGenerateAcw = true)]
	public class CalendarView : FrameLayout
	{
		public CalendarView (Context context) : base (context) { }

		public long MinDate { get; set; } = Millis (new DateTime (1900, 1, 1));
		public long MaxDate { get; set; } = Millis (new DateTime (2100, 1, 1));
		public long Date { get; set; } = Millis (DateTime.Now);
		public event EventHandler<DateChangeEventArgs> DateChange;

		static long Millis (DateTime date) => new DateTimeOffset (date).ToUnixTimeMilliseconds ();
		static DateTime Day (long millis) => DateTimeOffset.FromUnixTimeMilliseconds (millis).LocalDateTime.Date;

		// A finger taps a day: a day outside MinDate..MaxDate isn't shown, so nothing is picked.
		public void TapDay (DateTime day)
		{
			if (day.Date < Day (MinDate) || day.Date > Day (MaxDate))
				return;
			Date = Millis (day.Date);
			DateChange?.Invoke (this, new DateChangeEventArgs (this, day.Year, day.Month - 1, day.Day));
		}

		public class DateChangeEventArgs : EventArgs
		{
			public DateChangeEventArgs (CalendarView view, int year, int month, int dayOfMonth)
			{
				View = view;
				Year = year;
				Month = month;
				DayOfMonth = dayOfMonth;
			}
			public CalendarView View { get; }
			public int Year { get; }
			public int Month { get; }
			public int DayOfMonth { get; }
		}
	}
}
