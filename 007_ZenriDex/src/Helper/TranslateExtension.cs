/*
 * XAML markup extension that returns Helper.GetLocalizedString for its Text, passing Text as both
 * arguments.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Helper
{
    [ContentProperty("Text")]
    public class TranslateExtension : IMarkupExtension
    {
        public string Text { get; set; }
        public object ProvideValue(IServiceProvider serviceProvider)
        {
            return Helper.GetLocalizedString(Text, Text);
        }
    }
}
