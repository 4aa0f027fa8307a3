using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using FFImageLoading.Forms;
using ZenriDex.Controls;
using ZenriDex.Helper;

namespace ZenriDex.Views.Settings
{
    public partial class FavoriteDevices : ContentPage
    {
        private object LoadDataTemplate()
        {
            var separator = new BoxView() { Style = FindTemplateStyle( "CardViewSeparatorStyle" ), Margin = new Thickness( 0, -1, 0, 0 ) };

            var addFavouriteImage = new TintedImage()
            {
                Source = (ImageSource)( (IMarkupExtension)new ImageResolverExtension() { Source = "add_favourite.svg" } ).ProvideValue( null ),
                Style = FindTemplateStyle( "ListItemArrowImageStyle" ),
            };
            Grid.SetColumn( addFavouriteImage, 0 );

            var addFavouriteTap = new TapGestureRecognizer();
            addFavouriteTap.SetBinding( TapGestureRecognizer.CommandProperty, new Binding( "BindingContext.AddFavouriteDevice", source: otherdevicesColletionView ) );
            addFavouriteTap.SetBinding( TapGestureRecognizer.CommandParameterProperty, new Binding( "." ) );
            addFavouriteImage.GestureRecognizers.Add( addFavouriteTap );

            var deviceImage = new TintedImage()
            {
                Margin = new Thickness( 5, 0, 5, 0 ),
            };
            Grid.SetColumn( deviceImage, 1 );
            deviceImage.SetBinding( CachedImage.SourceProperty, "DeviceImageSource" );
            deviceImage.Style = FindTemplateStyle( "PrimaryColorListItemLegendImageStyle" );

            var nameLabel = new Label();
            Grid.SetColumn( nameLabel, 2 );
            nameLabel.SetBinding( Label.TextProperty, "Name" );
            nameLabel.Style = FindTemplateStyle( "ListeItemHeaderLabelStyle" );

            var grid = new Grid()
            {
                Margin = new Thickness( 0 ),
                ColumnDefinitions =
                {
                    new ColumnDefinition() { Width = GridLength.Auto },
                    new ColumnDefinition() { Width = GridLength.Auto },
                    new ColumnDefinition() { Width = GridLength.Star },
                },
                ColumnSpacing = 12,
                Padding = new Thickness( 0, 6 ),
                Children =
                {
                    addFavouriteImage,
                    deviceImage,
                    nameLabel,
                },
            };

            var frame = new Frame() { Style = FindTemplateStyle( "NonDraggableFrameDtyle" ) };
            Grid.SetRow( frame, 1 );
            frame.Content = grid;

            return new StackLayout()
            {
                Spacing = 0,
                Padding = new Thickness( 0 ),
                Children =
                {
                    separator,
                    frame,
                }
            };
        }

        private Style FindTemplateStyle( string key )
        {
            if ( Resources != null && Resources.TryGetValue( key, out object value ) )
                return (Style)value;

            return (Style)Application.Current.Resources[ key ];
        }
    }
}
