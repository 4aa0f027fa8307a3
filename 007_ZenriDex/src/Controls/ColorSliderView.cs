/*
 * Declares a view with no drawing or layout code of its own, which only stores two colors,
 * SelectedColor and CurrentColor, as bindable properties. Both default to white and bind two-way
 * by default. Nothing here links the two values or changes either one, so any relation between
 * them is up to whatever binds or sets them.
 */
using Xamarin.Forms;

namespace ZenriDex.Controls
{
    public class ColorSliderView : View
    {
        /// <summary>
        /// Because the default mode is two-way, a binding made without an explicit mode pushes
        /// changes to this property back to the bound source.
        /// </summary>
        public static readonly BindableProperty SelectedColorProperty = BindableProperty.Create(propertyName: "SelectedColor",
                                                                                                returnType: typeof(Color),
                                                                                                declaringType: typeof(ColorSliderView),
                                                                                                defaultValue: Color.White,
                                                                                                defaultBindingMode: BindingMode.TwoWay);

        public Color SelectedColor
        {
            get
            {
                return (Color)GetValue(SelectedColorProperty);
            }
            set
            {
                SetValue(SelectedColorProperty, value);
            }
        }

        /// <summary>
        /// Registered the same way as SelectedColor but kept independent; setting one never updates
        /// the other here.
        /// </summary>
        public static readonly BindableProperty CurrentColorProperty = BindableProperty.Create(propertyName: "CurrentColor",
                                                                                                returnType: typeof(Color),
                                                                                                declaringType: typeof(ColorSliderView),
                                                                                                defaultValue: Color.White,
                                                                                                defaultBindingMode: BindingMode.TwoWay);

        public Color CurrentColor
        {
            get
            {
                return (Color)GetValue(CurrentColorProperty);
            }
            set
            {
                SetValue(CurrentColorProperty, value);
            }
        }

    }
}
