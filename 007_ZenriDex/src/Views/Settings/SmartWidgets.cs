using ZenriDex.Controls;
using ZenriDex.Helper;
using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace ZenriDex.Views.Settings {
    public partial class SmartWidgets : global::Xamarin.Forms.ContentPage {
        private sealed partial class hk {
            internal object LoadDataTemplate() {
                var itemLayout = new StackLayout();
                global::Xamarin.Forms.Internals.NameScope.SetNameScope(itemLayout, new global::Xamarin.Forms.Internals.NameScope());
                itemLayout.Spacing = 0;
                itemLayout.Padding = new Thickness(0);

                var favoriteDevices = FindReference("FavoritedevicesCollectionView");

                var dropRecognizer = new DropGestureRecognizer { AllowDrop = true };
                dropRecognizer.SetBinding(DropGestureRecognizer.DragLeaveCommandProperty, new Binding("BindingContext.ItemDragLeave", source: favoriteDevices));
                dropRecognizer.SetBinding(DropGestureRecognizer.DragLeaveCommandParameterProperty, new Binding("."));
                dropRecognizer.SetBinding(DropGestureRecognizer.DragOverCommandProperty, new Binding("BindingContext.ItemDraggedOver", source: favoriteDevices));
                dropRecognizer.SetBinding(DropGestureRecognizer.DragOverCommandParameterProperty, new Binding("."));
                dropRecognizer.SetBinding(DropGestureRecognizer.DropCommandProperty, new Binding("BindingContext.ItemDropped", source: favoriteDevices));
                dropRecognizer.SetBinding(DropGestureRecognizer.DropCommandParameterProperty, new Binding("."));
                itemLayout.GestureRecognizers.Add(dropRecognizer);

                var contentGrid = new Grid
                {
                    RowSpacing = 0,
                    Margin = new Thickness(21, 5),
                    Padding = new Thickness(0),
                    RowDefinitions =
                    {
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = GridLength.Star },
                        new RowDefinition { Height = GridLength.Auto }
                    }
                };

                var dragUpPlaceholder = new StackLayout();
                Grid.SetRow(dragUpPlaceholder, 0);
                dragUpPlaceholder.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBeingDraggedUp"));
                dragUpPlaceholder.Children.Add(CreateSpacerFrame());
                dragUpPlaceholder.Children.Add(new BoxView { Style = (Style)FindResource("SeparatorBoxViewStyle") });
                contentGrid.Children.Add(dragUpPlaceholder);

                var draggableFrame = new Frame();
                draggableFrame.Style = (Style)FindResource("DraggableFrameDtyle");
                draggableFrame.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsDisabled", converter: (IValueConverter)FindResource("InverseBoolConverter")));
                Grid.SetRow(draggableFrame, 1);

                var dragRecognizer = new DragGestureRecognizer { CanDrag = true };
                dragRecognizer.SetBinding(DragGestureRecognizer.DropCompletedCommandProperty, new Binding("BindingContext.DragEndedCommand", source: favoriteDevices));
                dragRecognizer.SetBinding(DragGestureRecognizer.DragStartingCommandProperty, new Binding("BindingContext.ItemDragged", source: favoriteDevices));
                dragRecognizer.SetBinding(DragGestureRecognizer.DragStartingCommandParameterProperty, new Binding("."));
                draggableFrame.GestureRecognizers.Add(dragRecognizer);

                var itemGrid = new Grid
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
                removeTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.RemoveFromFavoritesCommand", source: favoriteDevices));
                removeTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                removeImage.GestureRecognizers.Add(removeTap);
                itemGrid.Children.Add(removeImage);

                var legendImage = new TintedImage();
                Grid.SetColumn(legendImage, 1);
                legendImage.SetBinding(CachedImage.SourceProperty, new Binding("ImageSource", converter: (IValueConverter)FindResource("stringToSvgImageSourceConverter")));
                legendImage.Style = (Style)FindResource("PrimaryColorListItemLegendImageStyle");
                itemGrid.Children.Add(legendImage);

                var titleLabel = new Label();
                Grid.SetColumn(titleLabel, 2);
                titleLabel.SetBinding(Label.TextProperty, new Binding("Title"));
                titleLabel.Style = (Style)FindResource("ListeItemHeaderLabelStyle");
                itemGrid.Children.Add(titleLabel);

                var dragHandleImage = new TintedImage();
                dragHandleImage.HeightRequest = 18;
                dragHandleImage.WidthRequest = 18;
                Grid.SetColumn(dragHandleImage, 3);
                dragHandleImage.Source = ResolveImage("drag_and_drop_icon.svg");
                dragHandleImage.Style = (Style)FindResource("PrimaryColorListItemArrowImageStyle");
                itemGrid.Children.Add(dragHandleImage);

                draggableFrame.Content = itemGrid;
                contentGrid.Children.Add(draggableFrame);

                var dragOverPlaceholder = new StackLayout();
                Grid.SetRow(dragOverPlaceholder, 2);
                dragOverPlaceholder.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBeingDraggedOver"));
                dragOverPlaceholder.Children.Add(new BoxView { Style = (Style)FindResource("SeparatorBoxViewStyle") });
                dragOverPlaceholder.Children.Add(CreateSpacerFrame());
                contentGrid.Children.Add(dragOverPlaceholder);

                itemLayout.Children.Add(contentGrid);

                var separator = new BoxView();
                separator.SetBinding(VisualElement.IsVisibleProperty, new Binding("SeparatorVisible"));
                separator.Style = (Style)FindResource("SeparatorBoxViewStyle");
                itemLayout.Children.Add(separator);

                return itemLayout;
            }

            private Frame CreateSpacerFrame() {
                return new Frame
                {
                    Style = (Style)FindResource("ListItemContainerFrameStyle"),
                    HeightRequest = 30,
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    BackgroundColor = (Color)FindResource("DefaultPageBackgroundColor"),
                    Visual = VisualMarker.Default,
                    BorderColor = (Color)FindResource("DefaultPageBackgroundColor"),
                    HasShadow = false
                };
            }

            private static ImageSource ResolveImage(string source) {
                var resolver = new ImageResolverExtension { Source = source };
                return (ImageSource)((global::Xamarin.Forms.Xaml.IMarkupExtension)resolver).ProvideValue(null);
            }

            private object FindResource(string key) {
                foreach (var parent in parentValues)
                {
                    if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out object value))
                        return value;
                }
                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out object appValue))
                    return appValue;
                return null;
            }

            private object FindReference(string name) {
                foreach (var parent in parentValues)
                {
                    if (parent is BindableObject bindable)
                    {
                        var value = global::Xamarin.Forms.Internals.NameScope.GetNameScope(bindable)?.FindByName(name);
                        if (value != null)
                            return value;
                    }
                }
                return null;
            }
        }
    }
}
