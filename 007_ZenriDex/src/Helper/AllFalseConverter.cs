/*
 * A multi-binding converter that gives true only when every bound value is false, a NOR of its
 * inputs.
 */
using System;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace ZenriDex.Helper
{
    public class AllFalseConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // A null array, or a target type that cannot take a bool, gives true. An empty array
            // also gives true.
            if (values is null || !targetType.IsAssignableFrom(typeof(bool)))
            {
                return true;
            }

            foreach (var v in values)
            {
                bool b;
                if (v is bool)
                {
                    b = (bool)v;
                }
                else
                {
                    // A value that is not a bool, null included, returns false at once. The first
                    // true value returns false: [false, true] gives false and [false, false] gives
                    // true.
                    return false;
                }

                if (b)
                {
                    return false;
                }
            }

            return true;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            bool b;
            if (value is bool)
            {
                b = (bool)value;
                if (targetTypes.Any(t => !t.IsAssignableFrom(typeof(bool))))
                {
                    return null;
                }
            }
            else
            {
                return null;
            }

            // Only a true value converts back, and it becomes true for every source. A false
            // value, or one that is not a bool, returns null.
            if (b)
            {
                return targetTypes.Select(t => (object)true).ToArray();
            }
            else
            {
                return null;
            }
        }
    }
}
