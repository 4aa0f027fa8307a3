/*
 * Markup extension that turns a file name written in XAML into a file-based image source; a
 * missing name gives null.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Helper
{
    [ContentProperty(nameof(Source))]
    public class ImageResolverExtension : IMarkupExtension
    {
        public string Source { get; set; }
        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Source == null)
                return null;

           return ImageSource.FromFile(Source);
        }
    }
}
