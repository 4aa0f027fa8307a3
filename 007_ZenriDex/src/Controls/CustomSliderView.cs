/*
 * Subclasses the Xamarin.Forms Slider to add two bindable booleans, IsVertical and IsTouchUp. The
 * class only stores and returns their values through SetValue and GetValue and does not act on
 * them itself.
 */
using Xamarin.Forms;

namespace ZenriDex.Controls
{
    public class CustomSliderView : Slider
    {
        /// <summary>
        /// Both properties default to false and use OneWay binding, so values flow only from the
        /// binding source to the control.
        /// </summary>
        public static readonly BindableProperty IsVerticalProperty =
            BindableProperty.Create("IsVertical", typeof(bool), typeof(CustomSliderView), false, BindingMode.OneWay);

        public static readonly BindableProperty IsTouchUpProperty =
            BindableProperty.Create("IsTouchUp", typeof(bool), typeof(CustomSliderView), false, BindingMode.OneWay);

        public bool IsVertical
        {
            set
            {
                SetValue(IsVerticalProperty, value);
            }
            get
            {
                return (bool)GetValue(IsVerticalProperty);
            }
        }

        public bool IsTouchUp
        {
            set
            {
                SetValue(IsTouchUpProperty, value);
            }
            get
            {
                return (bool)GetValue(IsTouchUpProperty);
            }
        }
    }
}
