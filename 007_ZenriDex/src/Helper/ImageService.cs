/*
 * Supplies XAML screen helpers: a markup extension and two value converters that pass binding
 * values to Helper or to the app settings, plus a placeholder scanner. The scanner walks the text
 * with one forward index and builds a Parameter for each complete brace pair, recording where that
 * pair's braces sit.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Helper
{
    /// <summary>
    /// Lets XAML give Source as the extension's content, so the markup does not need to write
    /// Source=.
    /// </summary>
    [ContentProperty(nameof(Source))]
    public class ImageResolverExtension : IMarkupExtension
    {
        private const string ResourceId = "FlavoringApp.Properties.Resources";

        public string Source { get; set; }

        public ImageResolverExtension() { }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            return Helper.GetSvgImageSource(Source);
        }
    }

    public class InverseBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Unboxing needs a real bool, so a null or non-bool value throws.
            return !(bool)value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Negating again on the way back lets a two-way binding round-trip, so a stored true
            // that is shown as false is written back as true.
            return !(bool)value;
        }
    }

    public static class ParameterScanner
    {
        private static char END_PARAM_TOKEN = '}';
        private static char PARAM_SPLIT_TOKEN = ';';
        private static char BEGIN_PARAM_TOKEN = '{';

        /// <summary>
        /// Example: "Temp {21;attr1} C" yields one Parameter with StartIndex 5, EndIndex 14,
        /// placeholder "21" and attribute "attr1". The next search finds no '{' and jumps to the
        /// end. An empty string returns an empty list.
        /// </summary>
        public static IList<Parameter> GetParameters(string text)
        {
            int currentIndex = 0;
            Parameter param;
            IList<Parameter> items = new List<Parameter>();

            while (currentIndex < text.Length - 1)
            {
                param = GetParameter(text, ref currentIndex);
                if (param != null)
                {
                    items.Add(param);
                }
            }

            return items;
        }

        private static Parameter GetParameter(string text, ref int currentIndex)
        {
            currentIndex = text.IndexOf(BEGIN_PARAM_TOKEN, currentIndex);
            if (currentIndex == -1)
            {
                currentIndex = text.Length;
                return null;
            }
            int endParenthesisposition = text.IndexOf(END_PARAM_TOKEN, currentIndex);
            if (endParenthesisposition == -1)
            {
                currentIndex = text.Length;
                return null;
            }

            string value = text.Substring(currentIndex + 1, endParenthesisposition - currentIndex - 1);
            if (value.IndexOf(PARAM_SPLIT_TOKEN) == -1)
            {
                currentIndex = endParenthesisposition;
                return null;
            }
            // Text before the first ';' becomes the placeholder value and text after it becomes
            // the attribute id, and any further segments are ignored. A pair whose braces contain
            // no ';' is skipped.
            var param = new Parameter(currentIndex, endParenthesisposition, value.Split(PARAM_SPLIT_TOKEN)[1], value.Split(PARAM_SPLIT_TOKEN)[0]);
            // Resuming at the closing brace rather than after it is harmless, because the next
            // search looks for '{'.
            currentIndex = endParenthesisposition;
            return param;
        }
    }

    public class Parameter
    {
        public Parameter(int startIndex, int endIndex, string paramAttributeId, string paramPlaceHolderValue)
        {
            StartIndex = startIndex;
            EndIndex = endIndex;
            ParamAttributeId = paramAttributeId;
            ParamPlaceHolderValue = paramPlaceHolderValue;
        }
        public int StartIndex { get; set; }
        public int EndIndex { get; set; }
        public string ParamAttributeId { get; set; }
        public string ParamPlaceHolderValue { get; set; }
    }

    public class SelectedToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // True reads main_app_color from the app settings. False, null or any non-bool value
            // gets the same inactive_color lookup.
            if (value is bool)
            {
                if ((bool)value)
                {
                    return PCLAppConfig.ConfigurationManager.AppSettings["main_app_color"];
                }
                else
                {
                    return Helper.GetLocalizedString("inactive_color");
                }
            }
            return Helper.GetLocalizedString("inactive_color");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

}
