using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using ZenriDex.Common;
using ZenriDex.Controls;
using ZenriDex.Helper;

namespace ZenriDex.Views
{
    public partial class LoginPageV2 : ContentPage
    {
        private DataTemplate CreateCarouselItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var grid = new Grid();
                var segmentedButtonGroup = new SydaTecGroup();

                var nameScope = new NameScope();
                NameScope.SetNameScope(grid, nameScope);
                ((INameScope)nameScope).RegisterName("segmentedButtonGroup", segmentedButtonGroup);
                if (segmentedButtonGroup.StyleId == null)
                {
                    segmentedButtonGroup.StyleId = "segmentedButtonGroup";
                }

                grid.RowDefinitions = new RowDefinitionCollection
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }
                };
                grid.ColumnDefinitions = new ColumnDefinitionCollection
                {
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(8, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                };
                grid.Style = FindStyle("VerticalHorizontalFilledPaddedGrid");

                var headerLayout = new StackLayout
                {
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    BackgroundColor = Color.Black
                };
                Grid.SetColumn(headerLayout, 1);
                Grid.SetRow(headerLayout, 0);

                var titleLabel = new Label
                {
                    Style = FindStyle("LoginWhiteHeaderUpperItemStyle")
                };
                titleLabel.SetBinding(Label.TextProperty, "Title");
                headerLayout.Children.Add(titleLabel);
                grid.Children.Add(headerLayout);

                var descriptionLabel = new Label();
                Grid.SetRow(descriptionLabel, 1);
                Grid.SetColumn(descriptionLabel, 1);
                descriptionLabel.Style = FindStyle("BaseRegularLabelStyle");
                descriptionLabel.TextColor = Color.Black;
                descriptionLabel.FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
                descriptionLabel.SetBinding(Label.TextProperty, "Description");
                descriptionLabel.VerticalOptions = LayoutOptions.Start;
                descriptionLabel.HorizontalOptions = LayoutOptions.Center;
                descriptionLabel.HorizontalTextAlignment = TextAlignment.Center;
                grid.Children.Add(descriptionLabel);

                var contentLayout = new StackLayout();
                Grid.SetRow(contentLayout, 0);
                Grid.SetColumn(contentLayout, 1);
                Grid.SetRowSpan(contentLayout, 3);
                contentLayout.VerticalOptions = LayoutOptions.Center;
                contentLayout.Style = FindStyle("BaseStackLayoutStyle");

                var logoImage = new TintedImage();
                var logoSource = ((IMarkupExtension)new ImageResolverExtension { Source = "nav_logo.svg" }).ProvideValue(null);
                logoImage.Source = (ImageSource)logoSource;
                logoImage.HeightRequest = 100d;

                var tapGestureRecognizer = new TapGestureRecognizer();
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.TapCommand", source: carousel));
                logoImage.GestureRecognizers.Add(tapGestureRecognizer);
                contentLayout.Children.Add(logoImage);

                segmentedButtonGroup.Style = FindStyle("MainSegmentedControlStyle");
                segmentedButtonGroup.SetBinding(SydaTecGroup.SourceProperty, "Buttons");
                segmentedButtonGroup.VerticalOptions = LayoutOptions.Center;
                segmentedButtonGroup.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("BindingContext.LayoutVisibility", source: carousel));
                segmentedButtonGroup.HeightRequest = 30d;
                segmentedButtonGroup.Margin = new Thickness(0d, 20d, 0d, 0d);
                segmentedButtonGroup.Padding = new Thickness(40d, 0d, 40d, 0d);
                segmentedButtonGroup.SetBinding(SydaTecGroup.SelectedIndexProperty,
                    new Binding("BindingContext.SelectedIndex", BindingMode.TwoWay, source: carousel));
                segmentedButtonGroup.LabelStyle = FindStyle("SegmentedControlLabelStyle");
                contentLayout.Children.Add(segmentedButtonGroup);

                grid.Children.Add(contentLayout);
                return grid;
            });
        }

        private Style FindStyle(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return (Style)value;
            }
            return (Style)Application.Current.Resources[key];
        }
    }
}
