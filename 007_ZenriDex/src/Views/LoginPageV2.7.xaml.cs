using ZenriDex.Helper;
using ZenriDex.Helper.AppConstants;
using ZenriDex.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZXing.Rendering;

namespace ZenriDex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginPageV2 : ContentPage
	{
        public LoginPageV2 (LoginPageV2ViewModel viewModel)
		{
			InitializeComponent ();
            BindingContext = viewModel;
		}

        private Style FindStyle(string key)
        {
            object value;
            if (Resources != null && Resources.TryGetValue(key, out value))
                return value as Style;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value as Style;
            return null;
        }

        private DataTemplate CreateSlideTemplate()
        {
            return new DataTemplate(() =>
            {
                var grid = new Grid
                {
                    Style = FindStyle("VerticalHorizontalFilledPaddedGrid"),
                    RowDefinitions =
                    {
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = GridLength.Star }
                    },
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(8, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                    }
                };

                var titleLabel = new Label
                {
                    Style = FindStyle("LoginWhiteHeaderUpperItemStyle"),
                    TextColor = Color.Black,
                    FontSize = Device.GetNamedSize(NamedSize.Title, typeof(Label)),
                    FontAttributes = FontAttributes.Bold,
                    VerticalOptions = LayoutOptions.Start,
                    HorizontalOptions = LayoutOptions.Center,
                    HorizontalTextAlignment = TextAlignment.Center
                };
                titleLabel.SetBinding(Label.TextProperty, "Title");

                var titleLayout = new StackLayout
                {
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center
                };
                Grid.SetColumn(titleLayout, 1);
                Grid.SetRow(titleLayout, 0);
                titleLayout.Children.Add(titleLabel);
                grid.Children.Add(titleLayout);

                var descriptionLabel = new Label
                {
                    Style = FindStyle("LoginWhiteHeaderUpperItemStyle"),
                    TextColor = Color.Black,
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                    VerticalOptions = LayoutOptions.Start,
                    HorizontalOptions = LayoutOptions.Center,
                    HorizontalTextAlignment = TextAlignment.Center
                };
                descriptionLabel.SetBinding(Label.TextProperty, "Description");

                var descriptionLayout = new StackLayout
                {
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center
                };
                Grid.SetColumn(descriptionLayout, 1);
                Grid.SetRow(descriptionLayout, 1);
                descriptionLayout.Children.Add(descriptionLabel);
                grid.Children.Add(descriptionLayout);

                var brandImage = new Image
                {
                    Source = ImageSource.FromFile("brandIcon.png"),
                    VerticalOptions = LayoutOptions.Center,
                    WidthRequest = 200d,
                    HeightRequest = 200d
                };
                Grid.SetRow(brandImage, 0);
                Grid.SetColumn(brandImage, 1);
                Grid.SetRowSpan(brandImage, 3);
                grid.Children.Add(brandImage);

                return grid;
            });
        }
	}
}
