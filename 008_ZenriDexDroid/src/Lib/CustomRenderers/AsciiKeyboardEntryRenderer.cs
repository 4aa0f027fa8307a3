/*
 * Sets the native Entry's input type to the visible-password text variation once the base renderer
 * has created the control, which steers keyboards to a plain character layout.
 */
using Android.Content;
using Android.Text;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace ZenriDex.Droid.Lib.CustomRenderers
{
    public class AsciiKeyboardEntryRenderer : EntryRenderer
    {
        public AsciiKeyboardEntryRenderer(Context context) : base(context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);

            Control.InputType = InputTypes.ClassText | InputTypes.TextVariationVisiblePassword;
        }
    }
}
