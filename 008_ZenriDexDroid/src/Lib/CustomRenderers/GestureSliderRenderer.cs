/*
 * Renders GestureSlider as a seek bar, as Xamarin's slider renderer does: progress runs from 0 to
 * 1000 across the element's Minimum..Maximum, and the user's moves set the element's Value. The
 * renderer is the bar's change listener: the finger touching the bar raises TouchDown and leaving it
 * raises TouchUp (through the element's TouchDownEvent and TouchUpEvent).
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ZenriDex.Controls;
using ZenriDex.Droid.Lib.CustomRenderers;

[assembly: ExportRenderer(typeof(GestureSlider), typeof(GestureSliderRenderer))]
namespace ZenriDex.Droid.Lib.CustomRenderers
{
    public class GestureSliderRenderer : ViewRenderer<GestureSlider, SeekBar>, SeekBar.IOnSeekBarChangeListener
    {
        const double scale = 1000d;

        public GestureSliderRenderer(Context context) : base(context)
        {
        }

        /// <summary>
        /// With Minimum 0 and Maximum 255, progress 400 reads as 102, and 102 gives progress 400.
        /// </summary>
        private double Value
        {
            get => Element.Minimum + (Element.Maximum - Element.Minimum) * (Control.Progress / scale);
            set => Control.Progress = (int)((value - Element.Minimum) / (Element.Maximum - Element.Minimum) * scale);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<GestureSlider> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null && Control == null)
            {
                SetNativeControl(new SeekBar(Context));
                Control.Max = (int)scale;
                Control.SetOnSeekBarChangeListener(this);
            }
            if (e.NewElement != null)
            {
                Value = Element.Value;
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == Slider.ValueProperty.PropertyName || e.PropertyName == Slider.MinimumProperty.PropertyName
                || e.PropertyName == Slider.MaximumProperty.PropertyName)
            {
                Value = Element.Value;
            }
        }

        void SeekBar.IOnSeekBarChangeListener.OnProgressChanged(SeekBar seekBar, int progress, bool fromUser)
        {
            if (fromUser)
                ((IElementController)Element).SetValueFromRenderer(Slider.ValueProperty, Value);
        }

        void SeekBar.IOnSeekBarChangeListener.OnStartTrackingTouch(SeekBar seekBar)
        {
            Element.TouchDownEvent(Element, EventArgs.Empty);
        }

        void SeekBar.IOnSeekBarChangeListener.OnStopTrackingTouch(SeekBar seekBar)
        {
            Element.TouchUpEvent(Element, EventArgs.Empty);
        }
    }
}
