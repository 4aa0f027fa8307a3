/*
 * A cached image drawn in one colour: setting TintColor replaces the image's transformations
 * with a solid tint in that colour, and the default (Color.Default) leaves the image as it is.
 */
using System.Collections.Generic;
using FFImageLoading.Forms;
using FFImageLoading.Work;
using ZenriDex.Effects.Transformations;
using Xamarin.Forms;

namespace ZenriDex.Controls
{
    public class TintedImage : CachedImage
    {
        public static readonly BindableProperty TintColorProperty =
            BindableProperty.Create(nameof(TintColor), typeof(Color), typeof(TintedImage), Color.Default,
                propertyChanged: (bindable, oldValue, newValue) => ((TintedImage)bindable).ApplyTint());

        public Color TintColor
        {
            get => (Color)GetValue(TintColorProperty);
            set => SetValue(TintColorProperty, value);
        }

        private void ApplyTint()
        {
            Transformations = TintColor == Color.Default
                ? new List<ITransformation>()
                : new List<ITransformation> { new DALROFENTintTransformation { TintColor = TintColor, EnableSolidColor = true } };
        }
    }
}
