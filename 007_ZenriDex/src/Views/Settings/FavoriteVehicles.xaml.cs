using Xamarin.CommunityToolkit.Extensions;
using FFImageLoading.Forms;
using ZenriDex.Controls;
using ZenriDex.Helper;
using ZenriDex.Models;
using ZenriDex.ViewModels.Settings;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Settings
{
    public partial class FavoriteDevices : ContentPage
    {
        public FavoriteDevices()
        {
            InitializeComponent();
        }

        private sealed partial class FavoriteDeviceTemplate
        {
            internal object LoadDataTemplate()
            {
                var itemLayout = new StackLayout
                {
                    Style = (Style)FindResource("BaseStackLayoutStyle"),
                    Margin = new Thickness(0),
                    Spacing = 0,
                    Padding = new Thickness(0)
                };

                var dropGesture = new DropGestureRecognizer { AllowDrop = true };
                dropGesture.SetBinding(DropGestureRecognizer.DragLeaveCommandProperty, CollectionViewBinding("BindingContext.ItemDragLeave"));
                dropGesture.SetBinding(DropGestureRecognizer.DragLeaveCommandParameterProperty, ".");
                dropGesture.SetBinding(DropGestureRecognizer.DragOverCommandProperty, CollectionViewBinding("BindingContext.ItemDraggedOver"));
                dropGesture.SetBinding(DropGestureRecognizer.DragOverCommandParameterProperty, ".");
                dropGesture.SetBinding(DropGestureRecognizer.DropCommandProperty, CollectionViewBinding("BindingContext.ItemDropped"));
                dropGesture.SetBinding(DropGestureRecognizer.DropCommandParameterProperty, ".");
                itemLayout.GestureRecognizers.Add(dropGesture);

                itemLayout.Children.Add(new BoxView
                {
                    Style = (Style)FindResource("CardViewSeparatorStyle"),
                    Margin = new Thickness(0, -1, 0, 0)
                });

                var itemGrid = new Grid
                {
                    RowSpacing = 0,
                    Padding = new Thickness(0),
                    RowDefinitions =
                    {
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = GridLength.Star },
                        new RowDefinition { Height = GridLength.Auto }
                    }
                };

                var hoverAbove = new StackLayout { Style = (Style)FindResource("BaseStackLayoutStyle") };
                Grid.SetRow(hoverAbove, 0);
                hoverAbove.SetBinding(VisualElement.IsVisibleProperty, "IsBeingDraggedUp");
                hoverAbove.Children.Add(CreateHoveredFrame());
                hoverAbove.Children.Add(new BoxView
                {
                    Style = (Style)FindResource("CardViewSeparatorStyle"),
                    Margin = new Thickness(0)
                });
                itemGrid.Children.Add(hoverAbove);

                var draggableFrame = new Frame
                {
                    Margin = new Thickness(21, 5),
                    Style = (Style)FindResource("DraggableFrameDtyle")
                };
                draggableFrame.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsDisabled", converter: (IValueConverter)FindResource("InverseBoolConverter")));
                Grid.SetRow(draggableFrame, 1);

                var dragGesture = new DragGestureRecognizer { CanDrag = true };
                dragGesture.SetBinding(DragGestureRecognizer.DragStartingCommandProperty, CollectionViewBinding("BindingContext.ItemDragged"));
                dragGesture.SetBinding(DragGestureRecognizer.DragStartingCommandParameterProperty, ".");
                dragGesture.SetBinding(DragGestureRecognizer.DropCompletedCommandProperty, CollectionViewBinding("BindingContext.DragEndedCommand"));
                draggableFrame.GestureRecognizers.Add(dragGesture);

                var contentGrid = new Grid
                {
                    Margin = new Thickness(0),
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = GridLength.Auto },
                        new ColumnDefinition { Width = GridLength.Auto },
                        new ColumnDefinition { Width = GridLength.Star },
                        new ColumnDefinition { Width = GridLength.Auto }
                    },
                    ColumnSpacing = 12,
                    Padding = new Thickness(0, 6)
                };

                var removeImage = new TintedImage();
                Grid.SetColumn(removeImage, 0);
                removeImage.Source = ResolveImage("remove_favourite.svg");
                removeImage.Style = (Style)FindResource("ListItemArrowImageStyle");
                var removeTap = new TapGestureRecognizer();
                removeTap.SetBinding(TapGestureRecognizer.CommandProperty, CollectionViewBinding("BindingContext.RemoveFavouriteDevice"));
                removeTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
                removeImage.GestureRecognizers.Add(removeTap);
                contentGrid.Children.Add(removeImage);

                var deviceImage = new TintedImage { Margin = new Thickness(5, 0, 5, 0) };
                Grid.SetColumn(deviceImage, 1);
                deviceImage.SetBinding(CachedImage.SourceProperty, "DeviceImageSource");
                deviceImage.Style = (Style)FindResource("PrimaryColorListItemLegendImageStyle");
                contentGrid.Children.Add(deviceImage);

                var nameLabel = new Label();
                Grid.SetColumn(nameLabel, 2);
                nameLabel.SetBinding(Label.TextProperty, "Name");
                nameLabel.Style = (Style)FindResource("ListeItemHeaderLabelStyle");
                contentGrid.Children.Add(nameLabel);

                var dragHandleImage = new TintedImage
                {
                    HeightRequest = 18,
                    WidthRequest = 18
                };
                Grid.SetColumn(dragHandleImage, 3);
                dragHandleImage.Source = ResolveImage("drag_and_drop_icon.svg");
                dragHandleImage.Style = (Style)FindResource("PrimaryColorListItemArrowImageStyle");
                contentGrid.Children.Add(dragHandleImage);

                draggableFrame.Content = contentGrid;
                itemGrid.Children.Add(draggableFrame);

                var hoverBelow = new StackLayout { Style = (Style)FindResource("BaseStackLayoutStyle") };
                Grid.SetRow(hoverBelow, 2);
                hoverBelow.SetBinding(VisualElement.IsVisibleProperty, "IsBeingDraggedOver");
                hoverBelow.Children.Add(new BoxView
                {
                    Style = (Style)FindResource("CardViewSeparatorStyle"),
                    Margin = new Thickness(0)
                });
                hoverBelow.Children.Add(CreateHoveredFrame());
                itemGrid.Children.Add(hoverBelow);

                itemLayout.Children.Add(itemGrid);
                return itemLayout;
            }

            private static Frame CreateHoveredFrame()
            {
                return new Frame
                {
                    Style = (Style)FindResource("HoveredFrameStyle"),
                    BorderColor = (Color)FindResource("DefaultPageBackgroundColor"),
                    BackgroundColor = (Color)FindResource("DefaultPageBackgroundColor")
                };
            }

            private static Binding CollectionViewBinding(string path)
            {
                return new Binding(path, source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(CollectionView)));
            }

            private static ImageSource ResolveImage(string source)
            {
                return (ImageSource)((IMarkupExtension)new ImageResolverExtension { Source = source }).ProvideValue(null);
            }

            private static object FindResource(string key)
            {
                object value = null;
                if (Application.Current != null)
                {
                    Application.Current.Resources.TryGetValue(key, out value);
                }
                return value;
            }
        }
    }
}
