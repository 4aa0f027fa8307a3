/*
 * XAML markup extension that gives a layout a colour read from the app settings.
 */
using PCLAppConfig;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Helper
{
    [ContentProperty("ColorName")]
    public class AppcolorExtension : IMarkupExtension
    {
        public string ColorName { get; set; }

        public AppcolorExtension()
        {
        }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            // ColorName is the setting key, not a colour; its configured value is parsed as hex,
            // so "#FF0000" gives red.
            return Color.FromHex(ConfigurationManager.AppSettings[ColorName]);
        }
    }
}
