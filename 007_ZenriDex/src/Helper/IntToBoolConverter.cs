/*
 * Binding converter from int to bool, where any nonzero value such as -3 gives true, and back to 1
 * or 0; the incoming values must be a boxed int and a boxed bool.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace ZenriDex.Helper
{
    public class IntToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ((int)value != 0);
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (bool)value ? 1 : 0;
        }
    }
}
