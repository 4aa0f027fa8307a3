using FFImageLoading.Forms;
using ZenriDex.Controls;
using ZenriDex.Helper;
using ZenriDex.ViewModels;
using ZenriDex.Views.Settings;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Settings
{
	[XamlFilePath ("Views/Settings/SmartWidgets.xaml")]
	public partial class SmartWidgets : ContentPage
	{
		public SmartWidgets ()
		{
			InitializeComponent ();
		}

		private object FindResource (string key)
		{
			if (Resources != null && Resources.TryGetValue (key, out var value))
				return value;
			return Application.Current.Resources[key];
		}

		private object LoadFavouriteDeviceTemplate ()
		{
			var rootLayout = new StackLayout
			{
				Spacing = 0d,
				Padding = new Thickness (0d)
			};

			var frame = new Frame
			{
				Style = (Style)FindResource ("NonDraggableFrameDtyle")
			};
			frame.SetBinding (VisualElement.IsEnabledProperty,
				new Binding ("IsDisabled", converter: (IValueConverter)FindResource ("InverseBoolConverter")));
			Grid.SetRow (frame, 1);

			var grid = new Grid
			{
				Margin = new Thickness (0d),
				ColumnDefinitions = new ColumnDefinitionCollection
				{
					new ColumnDefinition { Width = GridLength.Auto },
					new ColumnDefinition { Width = GridLength.Auto },
					new ColumnDefinition { Width = GridLength.Star }
				},
				ColumnSpacing = 12d,
				Padding = new Thickness (0d, 6d)
			};

			var addFavouriteImage = new TintedImage ();
			Grid.SetColumn (addFavouriteImage, 0);
			addFavouriteImage.Source = (ImageSource)((IMarkupExtension)new ImageResolverExtension { Source = "add_favourite.svg" }).ProvideValue (null);
			addFavouriteImage.Style = (Style)FindResource ("ListItemArrowImageStyle");
			var addFavouriteTap = new TapGestureRecognizer ();
			addFavouriteTap.SetBinding (TapGestureRecognizer.CommandProperty,
				new Binding ("BindingContext.AddToFavouritesDevice", source: FavoritedevicesCollectionView));
			addFavouriteTap.SetBinding (TapGestureRecognizer.CommandParameterProperty, new Binding ("."));
			addFavouriteImage.GestureRecognizers.Add (addFavouriteTap);
			grid.Children.Add (addFavouriteImage);

			var deviceImage = new TintedImage ();
			Grid.SetColumn (deviceImage, 1);
			deviceImage.SetBinding (CachedImage.SourceProperty,
				new Binding ("ImageSource", converter: (IValueConverter)FindResource ("stringToSvgImageSourceConverter")));
			deviceImage.Style = (Style)FindResource ("PrimaryColorListItemLegendImageStyle");
			grid.Children.Add (deviceImage);

			var titleLabel = new Label ();
			Grid.SetColumn (titleLabel, 2);
			titleLabel.SetBinding (Label.TextProperty, new Binding ("Title"));
			titleLabel.Style = (Style)FindResource ("ListeItemHeaderLabelStyle");
			grid.Children.Add (titleLabel);

			frame.Content = grid;
			rootLayout.Children.Add (frame);

			var separator = new BoxView ();
			separator.SetBinding (VisualElement.IsVisibleProperty, new Binding ("SeparatorVisible"));
			separator.Style = (Style)FindResource ("SeparatorBoxViewStyle");
			rootLayout.Children.Add (separator);

			return rootLayout;
		}
	}
}
