/*
 * Frame subclass with a bindable InnerBackground color and plain Corners and CornerRadius
 * settings, whose constructor starts it transparent, shadowless, uncornered and unpadded.
 */
using Xamarin.Forms;

namespace ZenriDex.Controls
{
    public class DALROFENAdvancedFrame : Frame
    {
        public static readonly BindableProperty InnerBackgroundProperty = BindableProperty.Create(
            propertyName: "InnerBackground",
            returnType: typeof(Color),
            declaringType: typeof(DALROFENAdvancedFrame),
            defaultValue: new Color(),
            defaultBindingMode: BindingMode.OneWay);
        
        public Color InnerBackground
        {
            get { return (Color)GetValue(InnerBackgroundProperty); }
            set { SetValue(InnerBackgroundProperty, value); }
        }

        /// <summary>
        /// Corners and CornerRadius are plain auto-properties, not bindable, so XAML bindings
        /// cannot target them and assigning them raises no property-change notification.
        /// </summary>
        public DALROFENRoundedCorners Corners
        {
            get;
            set;
        }

        public int CornerRadius
        {
            get;
            set;
        }

        public DALROFENAdvancedFrame()
        {
            BackgroundColor = Color.Transparent;
            HasShadow = false;
            Corners = DALROFENRoundedCorners.none;
            Padding = new Thickness(0, 0 ,0 ,0);
        }
    }
}
