/*
 * Value converters used by the XAML pages: an image name to an SVG image source, a colour text to
 * a colour, an object to its type name, a drag state to a row colour, and several widths to a
 * grid length as wide as the widest of them.
 */
using System;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace ZenriDex.Helper
{
    /// <summary>
    /// "living_room" and "living_room.svg" both give the image living_room.svg.
    /// </summary>
    public class StringToSvgImageSourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var name = value as string;
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            return Helper.GetSvgImageSource(name.EndsWith(".svg") ? name : name + ".svg");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// A colour written as hex ("#FF0000") or by name; empty text gives Color.Default.
    /// </summary>
    public class StringToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var text = value as string;
            return string.IsNullOrEmpty(text) ? Color.Default : (Color)new ColorTypeConverter().ConvertFromInvariantString(text);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    public class TypeNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value?.GetType().Name;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// True (the row is being dragged) gives a light highlight, anything else no colour.
    /// </summary>
    public class DragColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool dragging && dragging ? Color.FromRgba(0, 0, 0, 0.1) : Color.Transparent;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// The widest of the bound widths as an absolute grid length, so columns bound to the same
    /// views get the same width.
    /// </summary>
    public class MaxWidthLayoutConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            double max = values?.OfType<double>().DefaultIfEmpty(0).Max() ?? 0;
            return new GridLength(Math.Max(max, 0));
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
