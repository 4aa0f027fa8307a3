/*
 * Renders ColorSliderView as a seek bar over the hues, red to yellow, green, cyan, blue, magenta and
 * back to red, as the colour wheel runs round: progress 0..360 is the hue in degrees. The thumb sits
 * at CurrentColor's hue in CurrentColor; while the finger moves it takes the colour under it, and
 * the fully saturated colour of the hue the finger leaves the bar at becomes SelectedColor.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ZenriDex.Controls;
using ZenriDex.Droid.Lib.CustomRenderers;
using Color = Xamarin.Forms.Color;

[assembly: ExportRenderer(typeof(ColorSliderView), typeof(ColorSliderViewRenderer))]
namespace ZenriDex.Droid.Lib.CustomRenderers
{
    public class ColorSliderViewRenderer : ViewRenderer<ColorSliderView, SeekBar>, SeekBar.IOnSeekBarChangeListener
    {
        const int degrees = 360;

        public ColorSliderViewRenderer(Context context) : base(context)
        {
        }

        static Color ColorAt(int progress) => Color.FromHsla(progress / (double)degrees, 1, 0.5);

        protected override void OnElementChanged(ElementChangedEventArgs<ColorSliderView> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null && Control == null)
            {
                SetNativeControl(new SeekBar(Context));
                Control.Max = degrees;
                Control.ProgressDrawable = new GradientDrawable(GradientDrawable.Orientation.LeftRight,
                    Enumerable.Range(0, 7).Select(i => (int)ColorAt(i * 60).ToAndroid()).ToArray());
                Control.SetOnSeekBarChangeListener(this);
            }
            if (e.NewElement != null)
            {
                UpdateCurrentColor();
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == ColorSliderView.CurrentColorProperty.PropertyName)
            {
                UpdateCurrentColor();
            }
        }

        private void UpdateCurrentColor()
        {
            Control.Progress = (int)Math.Round(Element.CurrentColor.Hue * degrees);
            Control.ThumbTintList = ColorStateList.ValueOf(Element.CurrentColor.ToAndroid());
        }

        void SeekBar.IOnSeekBarChangeListener.OnProgressChanged(SeekBar seekBar, int progress, bool fromUser)
        {
            if (fromUser)
                Control.ThumbTintList = ColorStateList.ValueOf(ColorAt(progress).ToAndroid());
        }

        void SeekBar.IOnSeekBarChangeListener.OnStartTrackingTouch(SeekBar seekBar)
        {
        }

        void SeekBar.IOnSeekBarChangeListener.OnStopTrackingTouch(SeekBar seekBar)
        {
            Element.SelectedColor = ColorAt(seekBar.Progress);
        }
    }
}
