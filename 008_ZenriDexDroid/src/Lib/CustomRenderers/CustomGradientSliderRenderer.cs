/*
 * Renders CustomSlider with a RotatableSeekBar, mapping the element's double range onto integer
 * progress, drawing either a gradient track or a tinted plain track, and optionally standing the
 * bar upright. Normally progress runs from 0 to 1000 and Value scales it between _min and _max;
 * with SnapToTicks on Android 8 or later the bar's own Min and Max take the element's bounds and
 * progress is the value itself. OnElementChanged applies thumb, range, value, orientation and
 * track style in that order, and OnElementPropertyChanged re-runs the step that matches the
 * changed property. The renderer is the bar's change listener, so user moves push Value to the
 * element and touch start and end raise drag events.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using ZenriDex.Controls;
using ZenriDex.Droid.Lib.CustomRenderers;
using ZenriDex.Droid.Lib.Extensions;
using ZenriDex.Manager.Theme;
using System;
using System.ComponentModel;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using SliderRenderer = Xamarin.Forms.Platform.Android.ViewRenderer<ZenriDex.Controls.CustomSlider, ZenriDex.Droid.Lib.CustomRenderers.RotatableSeekBar>;
using Color = Xamarin.Forms.Color;

[assembly: ExportRenderer(typeof(CustomSlider), typeof(CustomGradientSliderRenderer))]
namespace ZenriDex.Droid.Lib.CustomRenderers
{
    public class CustomGradientSliderRenderer : SliderRenderer, global::Android.Widget.SeekBar.IOnSeekBarChangeListener
    {
        private CustomSlider _slider;

        /// <summary>
        /// True only once an element is attached and it asks for snapping.
        /// </summary>
        private bool isSnapToTicks => _slider is not null && _slider.SnapToTicks;

        public CustomGradientSliderRenderer(Context context) : base(context)
        {

        }

        /// <summary>
        /// Converts between the element's value and integer progress. Normal mode with min 0, max
        /// 50: progress 400 reads as 0 + 50 * 400 / 1000 = 20, and setting 20 gives (20 - 0) / 50 *
        /// 1000 = 400. In snap mode progress is the value truncated, so 2.7 becomes 2.
        /// </summary>
        private double Value
        {
            get
            {
                if (isSnapToTicks && DeviceInfo.Version.Major >= 8)
                    return Control.Progress;

                // Progress is cast to double so the ratio is not integer division.
                return _min + (_max - _min) * (Control.Progress / (double)scale);
            }
            set
            {
                if (isSnapToTicks && DeviceInfo.Version.Major >= 8)
                {
                    Control.Progress = (int)value;
                    return;
                }

                Control.Progress = (int)(((value - _min) / (_max - _min)) * scale);
            }
        }

        double _max;
        double _min;
        /// <summary>
        /// Resolution of the normal mode: the whole range is split into 1000 steps.
        /// </summary>
        const double scale = 1000d;

        protected override RotatableSeekBar CreateNativeControl()
        {
            return new RotatableSeekBar(Context);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<CustomSlider> e)
        {
            base.OnElementChanged(e);

            if (Control is null)
            {
                SetNativeControl(CreateNativeControl());
            }
            if (Control is not null && Element is not null)
            {
                _slider = (CustomSlider)Element;
                // Without a split track the track runs continuously under the thumb, with no gap
                // around it.
                Control.SplitTrack = false;
                Control.SetOnSeekBarChangeListener(this);
                // Secondary progress tint and the view background are cleared so only the track
                // and the thumb are drawn.
                Control.SecondaryProgressTintList = null;
                Control.SecondaryProgressTintMode = PorterDuff.Mode.Clear;
                Control.Background = null;

                // UpdateValue reads _min and _max and the bar's Min and Max, so it must run after
                // UpdateMinimum and UpdateMaximum.
                UpdateThumb();
                UpdateMinimum();
                UpdateMaximum();
                UpdateValue();
                UpdateVerticalAlignment();

                // In gradient mode with no gradient colors SetGradient returns at once and the
                // default track stays.
                if (_slider.SliderMode == SliderMode.GradientColor)
                    SetGradient();
                else
                    SetNormalMode();
            }
        }

        private void UpdateVerticalAlignment()
        {
            Control.IsVertical = _slider.IsVertical;
        }

        private void UpdateValue()
        {
            this.Value = Element.Value;
        }

        private void UpdateThumb()
        {
            // A default thumb color is drawn as white.
            var thumbColor = Element.ThumbColor == Color.Default ? Color.White : (Color)Element.ThumbColor;

            var shapeDrawable = new GradientDrawable();
            shapeDrawable.SetColor((int)thumbColor.ToAndroid());
            shapeDrawable.SetShape(ShapeType.Oval);
            // The thumb is an oval filled with the thumb color and outlined with a 3-pixel dark
            // gray stroke.
            shapeDrawable.SetStroke(3, Color.DarkGray.ToAndroid());

            // Selected and unselected states get the same color, and the ripple color is then set
            // to transparent, so touching the thumb shows no ripple.
            var colorStates = new[] { new[] { global::Android.Resource.Attribute.StateSelected }, new[] { -global::Android.Resource.Attribute.StateSelected } };
            var colors = new[] {
                (int)thumbColor.ToAndroid(),
                (int)thumbColor.ToAndroid()
            };
            var colorStateList = new ColorStateList(colorStates, colors);

            var rippleDrawable = new RippleDrawable(colorStateList, shapeDrawable, null);
            rippleDrawable.SetColor(ColorStateList.ValueOf(Color.Transparent.ToAndroid()));

            // RippleDrawable is a LayerDrawable, and layer 0 is the oval passed as its content; it
            // is sized 50 px on tablets and 75 px elsewhere.
            if (Xamarin.Forms.Device.Idiom == TargetIdiom.Tablet)
            {
                ((LayerDrawable)rippleDrawable).SetLayerHeight(0, 50);
                ((LayerDrawable)rippleDrawable).SetLayerWidth(0, 50);
            }
            else
            {
                ((LayerDrawable)rippleDrawable).SetLayerHeight(0, 75);
                ((LayerDrawable)rippleDrawable).SetLayerWidth(0, 75);
            }
            Control.SetThumb(rippleDrawable);
            // Clearing the tint lets the drawable's own colors show.
            Control.ThumbTintList = null;
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Value changes bypass the base renderer and are applied only by UpdateValue below,
            // using this renderer's mapping.
            if (e.PropertyName != Slider.ValueProperty.PropertyName)
                base.OnElementPropertyChanged(sender, e);

            // A change of mode or of either track color rebuilds the whole track style.
            if (e.PropertyName == CustomSlider.SliderModeProperty.PropertyName ||
                e.PropertyName == Slider.MinimumTrackColorProperty.PropertyName ||
                e.PropertyName == Slider.MaximumTrackColorProperty.PropertyName)
            {
                if (_slider.SliderMode == SliderMode.GradientColor)
                    SetGradient();
                else
                    SetNormalMode();
            }
            else if (e.PropertyName == Slider.MinimumProperty.PropertyName)
            {
                UpdateMinimum();
                UpdateValue();
            }
            else if (e.PropertyName == Slider.MaximumProperty.PropertyName)
            {
                UpdateMaximum();
                UpdateValue();
            }
            else if (e.PropertyName == Slider.ThumbColorProperty.PropertyName)
            {
                UpdateThumb();
            }
            else if (e.PropertyName == CustomSlider.IsVerticalProperty.PropertyName)
            {
                UpdateVerticalAlignment();
            }
            else if (e.PropertyName == CustomSlider.SnapToTicksProperty.PropertyName)
            {
                // Toggling snapping changes what progress means, so minimum, maximum and value are
                // all re-applied, in that order.
                UpdateMinimum();
                UpdateMaximum();
                UpdateValue();
            }
            else if (e.PropertyName == Slider.ValueProperty.PropertyName)
            {
                UpdateValue();
            }
        }

        /// <summary>
        /// Only changes made by the user are pushed to the element, so Progress set from
        /// UpdateValue does not write back and loop.
        /// </summary>
        void global::Android.Widget.SeekBar.IOnSeekBarChangeListener.OnProgressChanged(global::Android.Widget.SeekBar seekBar, int progress, bool fromUser)
        {
            if (fromUser)
                ((IElementController)Element).SetValueFromRenderer(Slider.ValueProperty, Value);
        }

        void global::Android.Widget.SeekBar.IOnSeekBarChangeListener.OnStartTrackingTouch(global::Android.Widget.SeekBar seekBar)
        {
            ((ISliderController)Element)?.SendDragStarted();
        }

        void global::Android.Widget.SeekBar.IOnSeekBarChangeListener.OnStopTrackingTouch(global::Android.Widget.SeekBar seekBar)
        {
            ((ISliderController)Element)?.SendDragCompleted();
        }

        /// <summary>
        /// On Android 8 or later with snapping, the bar's own Min takes the truncated minimum. On
        /// Android 8 or later without it, Min is 0 and the offset lives in _min. Below 8 the offset
        /// always lives in _min and the bar's Min is left untouched.
        /// </summary>
        private void UpdateMinimum()
        {
            if (DeviceInfo.Version.Major >= 8)
            {
                if (isSnapToTicks)
                {
                    Control.Min = (int)Element.Minimum;
                }
                else
                {
                    _min = Element.Minimum;
                    Control.Min = 0;
                }
            }
            else
            {
                _min = Element.Minimum;
            }
        }

        /// <summary>
        /// With snapping on Android 8 or later, Max takes the truncated maximum and _max is zeroed,
        /// since Value then ignores it. Otherwise Max is the 1000-step scale and _max keeps the
        /// real maximum.
        /// </summary>
        private void UpdateMaximum()
        {
            if (isSnapToTicks && DeviceInfo.Version.Major >= 8)
            {
                _max = 0;
                Control.Max = (int)Element.Maximum;
            }
            else
            {
                _max = Element.Maximum;
                Control.Max = (int)scale;
            }
        }

        private void SetNormalMode()
        {
            // A corner radius equal to the full track height is at least half of it, so both ends
            // of the track come out fully rounded.
            var trackHeight = (int)Context.ConvertDpToPixel(_slider.TrackHeight);

            void SetGradientAttributes(GradientDrawable drawable)
            {
                drawable.SetCornerRadius(trackHeight);
            }

            // The filled part is tinted with MinimumTrackColor and the rest with
            // MaximumTrackColor, using the Darken blend mode.
            Control.ProgressTintList = ColorStateList.ValueOf(Element.MinimumTrackColor.ToAndroid());
            Control.ProgressTintMode = PorterDuff.Mode.SrcIn;

            Control.ProgressBackgroundTintList = ColorStateList.ValueOf(Element.MaximumTrackColor.ToAndroid());
            Control.ProgressBackgroundTintMode = PorterDuff.Mode.Darken;

            // Each layer of the progress drawable gets the track height. GradientDrawable layers
            // are rounded directly; for a ScaleDrawable wrapping a StateListDrawable, every
            // state's GradientDrawable is rounded. Any other layer only gets the height.
            if (Control.ProgressDrawable is LayerDrawable layerdrawable)
            {
                for (var i = 0; i < layerdrawable.NumberOfLayers; i++)
                {
                    layerdrawable.SetLayerHeight(i, trackHeight);
                    layerdrawable.SetAlpha(255);
                    layerdrawable.SetOpacity(-1);

                    Drawable drawable = layerdrawable.GetDrawable(i);

                    if (drawable is GradientDrawable gradientDrawable)
                    {
                        SetGradientAttributes(gradientDrawable);
                    }
                    else if (drawable is ScaleDrawable cDrawable)
                    {
                        if (cDrawable.Drawable is StateListDrawable stateListDrawable)
                        {
                            for (int j = 0; j < stateListDrawable.StateCount; j++)
                            {
                                if (stateListDrawable.GetStateDrawable(j) is GradientDrawable stateGradientDrawable)
                                    SetGradientAttributes(stateGradientDrawable);
                            }
                        }
                    }
                }
            }
        }

        private void SetGradient()
        {
            // With no colors there is nothing to draw, and the method returns before changing any
            // tint.
            if (_slider.GradientColors is null || _slider.GradientColors.Count == 0)
                return;
            var trackHeight = (int)Context.ConvertDpToPixel(_slider.TrackHeight);
            Control.ProgressTintList = null;
            Control.ProgressTintMode = PorterDuff.Mode.Clear;
            Control.SecondaryProgressTintList = null;
            Control.SecondaryProgressTintMode = PorterDuff.Mode.Clear;

            // Each Forms color becomes an ARGB int, and all three layers use the same
            // left-to-right array.
            int[] gradientColors = (from Color color in _slider.GradientColors select (int)color.ToAndroid()).ToArray();

            GradientDrawable backLayer = new GradientDrawable(GradientDrawable.Orientation.LeftRight, gradientColors);
            backLayer.SetCornerRadius(trackHeight);

            // ClipDrawable shows a left part of its gradient sized by its level, which the bar
            // sets from progress.
            ClipDrawable cb = new ClipDrawable(backLayer, GravityFlags.Left, ClipDrawableOrientation.Horizontal);

            GradientDrawable progressLayer = new GradientDrawable(GradientDrawable.Orientation.LeftRight, gradientColors);
            progressLayer.SetCornerRadius(trackHeight);

            ClipDrawable cp = new ClipDrawable(progressLayer, GravityFlags.Left, ClipDrawableOrientation.Horizontal);

            GradientDrawable secondaryProgressLayer = new GradientDrawable(GradientDrawable.Orientation.LeftRight, gradientColors);
            secondaryProgressLayer.SetCornerRadius(trackHeight);

            // Layers are replaced by id inside the bar's current progress drawable: Progress gets
            // cb, SecondaryProgress gets cp, and Background gets the unclipped gradient. Indexes 0
            // to 2 then get the height and centering, so the drawable needs at least three layers.
            LayerDrawable ssd = Control.ProgressDrawable as LayerDrawable;

            ssd.SetDrawableByLayerId(global::Android.Resource.Id.Progress, cb);
            ssd.SetDrawableByLayerId(global::Android.Resource.Id.SecondaryProgress, cp);
            ssd.SetDrawableByLayerId(global::Android.Resource.Id.Background, secondaryProgressLayer);

            ssd.SetLayerHeight(0, trackHeight);
            ssd.SetLayerHeight(1, trackHeight);
            ssd.SetLayerHeight(2, trackHeight);

            ssd.SetLayerGravity(0, GravityFlags.Center);
            ssd.SetLayerGravity(1, GravityFlags.Center);
            ssd.SetLayerGravity(2, GravityFlags.Center);

            // Assigning the drawable back makes the bar pick up the replaced layers.
            Control.ProgressDrawable = ssd;
        }
    }

    /// <summary>
    /// Seek bar that, when IsVertical is set, draws turned by -90 degrees, swaps width and height
    /// for sizing, and turns touch Y into progress itself; it always handles touches on its own and
    /// tells the stored listener.
    /// </summary>
    public class RotatableSeekBar : global::Android.Widget.SeekBar
    {
        public bool IsVertical
        {
            get;
            set;
        }

        /// <summary>
        /// Constructor used by the runtime to wrap an existing Java instance.
        /// </summary>
        protected RotatableSeekBar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public RotatableSeekBar(Context context) : base(context)
        {
        }

        public RotatableSeekBar(Context context, global::Android.Util.IAttributeSet attrs) : base(context, attrs)
        {
        }

        public RotatableSeekBar(Context context, global::Android.Util.IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        /// <summary>
        /// Re-running OnSizeChanged after each progress change makes the base bar lay out the thumb
        /// again for the current, possibly swapped, size.
        /// </summary>
        public override int Progress
        {
            get => base.Progress;
            set
            {
                base.Progress = value;
                OnSizeChanged(Width, Height, 0, 0);
            }
        }

        /// <summary>
        /// Kept because OnTouchEvent calls the listener itself instead of relying on the base bar's
        /// callbacks.
        /// </summary>
        global::Android.Widget.SeekBar.IOnSeekBarChangeListener _onSeekBarChangeListener;

        /// <summary>
        /// The canvas is turned by -90 degrees and shifted by the view height, so the horizontal
        /// drawing fills the upright view. On Android 6.0 (API 23) the thumb is also drawn once
        /// more, turned 90 degrees back about its own center.
        /// </summary>
        public override void Draw(Canvas canvas)
        {
            if (IsVertical)
            {
                canvas.Rotate(-90);
                canvas.Translate(-Height, 0);
                if (Build.VERSION.SdkInt == BuildVersionCodes.M)
                {
                    SplitTrack = false;
                    ReDrawThumbForMarshMellow(canvas);
                }
            }
            base.OnDraw(canvas);
        }

        public override void SetOnSeekBarChangeListener(global::Android.Widget.SeekBar.IOnSeekBarChangeListener l)
        {
            base.SetOnSeekBarChangeListener(l);
            _onSeekBarChangeListener = l;
        }

        //https://stackoverflow.com/questions/30322839/seekbar-thumb-not-draw-when-rotated
        void ReDrawThumbForMarshMellow(Canvas canvas)
        {
            var thumb = Thumb;
            if (thumb is not null)
            {
                var bounds = thumb.Bounds;
                canvas.Save();
                canvas.Rotate(90f, bounds.ExactCenterX(), bounds.ExactCenterY());
                thumb.Draw(canvas);
                canvas.Restore();
            }
        }

        /// <summary>
        /// Stops the parent, such as a scroll container, from taking over the rest of the gesture.
        /// </summary>
        private void AttemptClaimDrag()
        {
            Parent?.RequestDisallowInterceptTouchEvent(true);
        }

        /// <summary>
        /// Always, upright or not, measures with the width and height specs exchanged and reports
        /// the result exchanged back: a 40 x 300 base measurement is reported as 300 x 40.
        /// </summary>
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(heightMeasureSpec, widthMeasureSpec);
            SetMeasuredDimension(MeasuredHeight, MeasuredWidth);
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            // When upright, the base bar is given the height as its width, so its track length
            // matches the view's long side.
            if (IsVertical)
                base.OnSizeChanged(h, w, oldh, oldw); // always use width as height for rotated widget
            else
                base.OnSizeChanged(w, h, oldw, oldh);
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            // A disabled bar returns false so the event can go to other views; an enabled bar
            // consumes every event.
            if (!Enabled)
                return false;

            switch (e.Action)
            {
                case MotionEventActions.Down:
                    Selected = true;
                    Pressed = true;            // Set thumb to PRESSED state. This changes the drawable.
                    _onSeekBarChangeListener?.OnStartTrackingTouch(this);
                    AttemptClaimDrag();         // Tell ourselves to prevent intercepting this drag-event.
                    OnSizeChanged(Width, Height, 0, 0);
                    break;

                case MotionEventActions.Move:
                    if (IsVertical)
                    {
                        // Progress is measured from the bottom: with Max 1000 and Height 400, a
                        // touch at Y 100 gives 1000 - 250 = 750.
                        var min = Build.VERSION.SdkInt >= BuildVersionCodes.O ? Min : 0;
                        base.Progress = Max - (int)((Max - min) * e.GetY() / Height);
                    }
                    else
                    {
                        base.SetOnSeekBarChangeListener(null);
                        base.OnTouchEvent(e);
                        base.SetOnSeekBarChangeListener(_onSeekBarChangeListener);
                    }

                    // Every move is reported with fromUser true, so the renderer pushes the mapped
                    // Value to the element.
                    _onSeekBarChangeListener?.OnProgressChanged(this, base.Progress, true);
                    OnSizeChanged(Width, Height, 0, 0);
                    break;

                // Up clears the selected and pressed states and ends tracking, which raises the
                // drag-completed event.
                case MotionEventActions.Up:
                    Selected = false;
                    Pressed = false;        // Unfocusing the thumb. This actually changes the drawable.
                    _onSeekBarChangeListener?.OnStopTrackingTouch(this);

                    break;

                case MotionEventActions.Cancel:
                    Selected = false;
                    Pressed = false;
                    _onSeekBarChangeListener?.OnStopTrackingTouch(this);
                    break;
            }
            return true;
        }
    }
}
