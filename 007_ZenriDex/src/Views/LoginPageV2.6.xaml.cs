using ZenriDex.Helper;
using ZenriDex.Helper.AppConstants;
using System.ComponentModel;
using Xamarin.Forms;

namespace ZenriDex.Views
{
    public partial class LoginPageV2 : ContentPage
    {
        private DataTemplate CreateSlideTemplate()
        {
            return new DataTemplate(() =>
            {
                var layout = new StackLayout
                {
                    Style = FindStyle("BaseStackLayoutStyle")
                };

                var icon = new Image
                {
                    HorizontalOptions = LayoutOptions.Center,
                    Margin = new Thickness(10),
                    HeightRequest = 70,
                    WidthRequest = 70
                };
                icon.SetBinding(Image.SourceProperty, "IconSource");
                layout.Children.Add(icon);

                var titleLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.Center,
                    TextColor = Color.Black,
                    TextTransform = TextTransform.Uppercase,
                    Style = FindStyle("BaseBoldLabelStyle"),
                    HorizontalTextAlignment = TextAlignment.Center,
                    FontSize = Device.GetNamedSize(NamedSize.Header, typeof(Label))
                };
                titleLabel.SetBinding(Label.TextProperty, "Title");
                layout.Children.Add(titleLabel);

                var descriptionLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.Center,
                    TextColor = Color.Black,
                    Style = FindStyle("BaseRegularLabelStyle"),
                    HorizontalTextAlignment = TextAlignment.Center
                };
                descriptionLabel.SetBinding(Label.TextProperty, "Description");
                layout.Children.Add(descriptionLabel);

                return layout;
            });
        }

        private Style FindStyle(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return (Style)value;
            return (Style)Application.Current.Resources[key];
        }
    }
}
