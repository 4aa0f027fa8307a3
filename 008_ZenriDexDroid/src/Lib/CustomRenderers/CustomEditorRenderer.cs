/*
 * Renders a Forms Editor with the default renderer, then replaces the native view's background
 * with a transparent color drawable; when no native control exists the background is left
 * unchanged.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace ZenriDex.Droid.Lib.CustomRenderers
{
    public class CustomEditorRenderer : EditorRenderer
    {
        public CustomEditorRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Editor> e)
        {
            base.OnElementChanged(e);

            if (Control is not null)
            {
                Control.Background = new ColorDrawable(Xamarin.Forms.Color.Transparent.ToAndroid());
            }
        }
    }
}
