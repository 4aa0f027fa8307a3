using System;
using System.Net.Http;
using System.Threading.Tasks;
using FFImageLoading.Cache;
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using ZenriDex.Helper.AppConstants;
using ZenriDex.Services;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views
{
    /// <inheritdoc cref="ContentPage" />
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginPageV2 : ContentPage
    {
        void OnLayoutChanged(object sender, EventArgs e)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                for (int i = 0; i < targetStackLayout.Children.Count; i++)
                {
                    var stackLabel = (View)targetStackLayout.Children[i];
                    await stackLabel.ScaleTo(1, 1200, Easing.BounceOut);
                    await Task.Delay(TimeSpan.FromMilliseconds(100));
                }

            });
        }

        private DataTemplate CreateSlideItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var grid = new Grid
                {
                    RowDefinitions =
                    {
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = GridLength.Star },
                        new RowDefinition { Height = GridLength.Star }
                    },
                    Style = FindStyle("VerticalHorizontalFilledPaddedGrid")
                };

                var titleLabel = new Label
                {
                    Style = FindStyle("LoginWhiteHeaderUpperItemStyle")
                };
                titleLabel.SetBinding(Label.TextProperty, "Title");

                var header = new StackLayout
                {
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    BackgroundColor = Color.Black,
                    Children = { titleLabel }
                };
                Grid.SetRow(header, 0);
                grid.Children.Add(header);

                var descriptionLabel = new Label
                {
                    Style = FindStyle("BaseRegularLabelStyle"),
                    TextColor = Color.Black,
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
                };
                Grid.SetRow(descriptionLabel, 1);
                descriptionLabel.SetBinding(Label.TextProperty, "Description");
                descriptionLabel.VerticalOptions = LayoutOptions.Start;
                descriptionLabel.HorizontalOptions = LayoutOptions.Center;
                descriptionLabel.HorizontalTextAlignment = TextAlignment.Center;
                grid.Children.Add(descriptionLabel);

                var slideImage = new SvgCachedImage
                {
                    Margin = new Thickness(0, 60, 0, 0),
                    CacheType = CacheType.None
                };
                Grid.SetRow(slideImage, 2);
                slideImage.SetBinding(CachedImage.SourceProperty, "GifSource");
                slideImage.VerticalOptions = LayoutOptions.FillAndExpand;
                slideImage.HorizontalOptions = LayoutOptions.FillAndExpand;
                grid.Children.Add(slideImage);

                return grid;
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
