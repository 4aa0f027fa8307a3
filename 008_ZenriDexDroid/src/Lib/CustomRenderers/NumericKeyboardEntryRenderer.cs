/*
 * Makes a Forms Entry bring up a numeric keyboard that also offers a decimal point and a minus
 * sign, and gives it a transparent background.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.Text;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace ZenriDex.Droid.Lib.CustomRenderers
{
    public class NumericKeyboardEntryRenderer : EntryRenderer
    {
        public NumericKeyboardEntryRenderer(Context context) : base(context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);

            var inputtype = InputTypes.ClassNumber | InputTypes.NumberFlagDecimal | InputTypes.NumberFlagSigned;
            // SetRawInputType changes the keyboard without changing how the entered text is
            // displayed.
            Control.SetRawInputType(inputtype);

            Control.Background = new ColorDrawable(Xamarin.Forms.Color.Transparent.ToAndroid());
        }
    }
}
