/*
 * XAML markup extension that gives a layout the app setting named by Text.
 */
using PCLAppConfig;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Helper
{
    [ContentProperty("Text")]
    public class AppconfigExtension : IMarkupExtension
    {
        public string Text { get; set; }

        public AppconfigExtension()
        {
        }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            // Text holds the setting key, not the shown text; the configured value is returned
            // unchanged.
            return ConfigurationManager.AppSettings[Text];
        }
    }
}
