/*
 * Registers an attached bool property, ValueToCompare, that XAML can set on any bindable object;
 * the static Get and Set pair reads and writes it.
 */
using Xamarin.Forms;

namespace ZenriDex.Views.Devices
{
    public class DataTemplateParameters : BindableObject
    {
        public static readonly BindableProperty ValueToCompareProperty =
                BindableProperty.CreateAttached("ValueToCompare", typeof(bool), typeof(DataTemplateParameters), false);
        public static bool GetValueToCompare(BindableObject obj)
        {
            // Objects on which it was never set return the registered default, false.
            return (bool)obj.GetValue(ValueToCompareProperty);
        }

        public static void SetValueToCompare(BindableObject obj, bool value)
        {
            obj.SetValue(ValueToCompareProperty, value);
        }
    }
}
