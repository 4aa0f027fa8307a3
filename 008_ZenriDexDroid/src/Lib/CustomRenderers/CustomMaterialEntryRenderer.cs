/*
 * Renders a Forms Entry as a Material text field, then gives its inner EditText a transparent
 * background after the base renderer has built it; the step is skipped when Control is not a
 * TextInputLayout.
 */
using Android.Content;
using Android.Graphics;
using Google.Android.Material.TextField;
using Xamarin.Forms;
using Xamarin.Forms.Material.Android;
using Xamarin.Forms.Platform.Android;

namespace ZenriDex.Droid.Lib.CustomRenderers
{
    public class CustomMaterialEntryRenderer : MaterialEntryRenderer
    {
        public CustomMaterialEntryRenderer(Context context) : base(context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);

            (Control as TextInputLayout)?.EditText.SetBackgroundColor(global::Android.Graphics.Color.Transparent);
        }
    }
}
