using ZenriDex.Helper;
using ZenriDex.Interfaces;
using ZenriDex.ViewModels;
using Xamarin.CommunityToolkit.Core;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views
{
    public partial class LoginPageV2 : ContentPage
    {

		private void InitializeComponent()
		{
			var resources = new ResourceDictionary();
			var videoPageTemplate = new DataTemplate(LoadVideoPageTemplate);
			var brandShowcasePageTemplate = new DataTemplate(LoadBrandShowcasePageTemplate);
			var textPageTemplate = new DataTemplate(LoadTextPageTemplate);
			var iconListTemplate = new DataTemplate(LoadIconListTemplate);
			var questionsTemplate = new DataTemplate(LoadQuestionsTemplate);
			resources.Add("A", videoPageTemplate);
			resources.Add("B", brandShowcasePageTemplate);
			resources.Add("C", textPageTemplate);
			resources.Add("D", iconListTemplate);
			resources.Add("E", questionsTemplate);
			resources.Add("boolconverter", new InverseBoolConverter());

			var selector = new LoginCarouselPageSelector
			{
				VideoPageTemplate = videoPageTemplate,
				IconListTemplate = iconListTemplate,
				TextPageTemplate = textPageTemplate,
				BrandShowcasePageTemplate = brandShowcasePageTemplate,
				QuestionsTemplate = questionsTemplate
			};
			resources.Add("selector", selector);

			NavigationPage.SetHasNavigationBar(this, false);
			Resources = resources;
			Style = (Style)Application.Current.Resources["LoginPageBackgroundStyle"];

			var rootGrid = new Grid
			{
				Padding = new Thickness(0),
				Margin = new Thickness(0)
			};
			rootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(60, GridUnitType.Star) });
			rootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(5, GridUnitType.Star) });
			rootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(12, GridUnitType.Star) });

			mediaElement = new MediaElement
			{
				IsLooping = true,
				AutoPlay = true,
				IsVisible = true,
				Volume = 0d,
				Source = (MediaSource)new MediaSourceConverter().ConvertFromInvariantString("ms-appx:///backgroundslide1.mp4"),
				Aspect = Aspect.AspectFill,
				ShowsPlaybackControls = false,
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Margin = new Thickness(0)
			};
			Grid.SetRowSpan(mediaElement, 3);

			carousel = new CarouselView();
			indicatorview = new IndicatorView();

			Grid.SetRowSpan(carousel, 3);
			carousel.IsBounceEnabled = false;
			carousel.Loop = false;
			carousel.PositionChanged += carouselView_PositionChanged;
			carousel.VerticalOptions = LayoutOptions.FillAndExpand;
			carousel.HorizontalOptions = LayoutOptions.FillAndExpand;
			carousel.SetBinding(ItemsView.ItemsSourceProperty, "CarouselItemSource");
			carousel.HorizontalScrollBarVisibility = ScrollBarVisibility.Never;
			carousel.IndicatorView = indicatorview;
			carousel.ItemTemplate = selector;

			indicatorview.InputTransparent = true;
			Grid.SetRow(indicatorview, 1);
			indicatorview.VerticalOptions = LayoutOptions.Center;
			indicatorview.IndicatorColor = Color.FromHex("#D7DBE5");
			indicatorview.IndicatorSize = 10d;
			indicatorview.SelectedIndicatorColor = Color.FromHex("#0A5FFC");

			var buttonGrid = new Grid
			{
				VerticalOptions = LayoutOptions.Start,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Style = (Style)Application.Current.Resources["BottomActionButtonContainer"],
				BackgroundColor = Color.Transparent,
				ColumnSpacing = 10d
			};
			Grid.SetRow(buttonGrid, 2);
			buttonGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			buttonGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

			var registerButton = new Button
			{
				FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Button)),
				Style = (Style)Application.Current.Resources["PrimaryButtonStyle"],
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			Grid.SetColumn(registerButton, 0);
			registerButton.SetBinding(Button.CommandProperty, "InfoButtonClicked");
			registerButton.Text = (string)new TranslateExtension { Text = "login_page_register_button_text" }.ProvideValue(null);
			buttonGrid.Children.Add(registerButton);

			var loginButton = new Button
			{
				FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Button)),
				Style = (Style)Application.Current.Resources["SecondaryButtonStyle"],
				BackgroundColor = Color.White,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			Grid.SetColumn(loginButton, 1);
			loginButton.SetBinding(Button.CommandProperty, "LoginButtonClickCommand");
			loginButton.Text = (string)new TranslateExtension { Text = "login_page_login_button_text" }.ProvideValue(null);
			buttonGrid.Children.Add(loginButton);

			rootGrid.Children.Add(mediaElement);
			rootGrid.Children.Add(carousel);
			rootGrid.Children.Add(indicatorview);
			rootGrid.Children.Add(buttonGrid);

			Content = rootGrid;
		}
	}
}
