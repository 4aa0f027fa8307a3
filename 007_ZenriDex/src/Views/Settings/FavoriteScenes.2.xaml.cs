using FFImageLoading.Forms;
using ZenriDex.Controls;
using ZenriDex.Helper;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Settings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FavoriteScenes : ContentPage
    {
        private DataTemplate CreateFavoriteSceneTemplate()
        {
            return new DataTemplate(() =>
            {
                StackLayout baseView = new StackLayout()
                {
                    Style = FindResource("BaseStackLayoutStyle") as Style,
                    Margin = 0,
                    Spacing = 0,
                    Padding = 0,
                };

                DropGestureRecognizer dropGesture = new DropGestureRecognizer
                {
                    AllowDrop = true,
                };
                dropGesture.SetBinding(DropGestureRecognizer.DragLeaveCommandProperty, new Binding("BindingContext.ItemDragLeave", source: FavoritescenesCollectionView));
                dropGesture.SetBinding(DropGestureRecognizer.DragLeaveCommandParameterProperty, new Binding("."));
                dropGesture.SetBinding(DropGestureRecognizer.DragOverCommandProperty, new Binding("BindingContext.ItemDraggedOver", source: FavoritescenesCollectionView));
                dropGesture.SetBinding(DropGestureRecognizer.DragOverCommandParameterProperty, new Binding("."));
                dropGesture.SetBinding(DropGestureRecognizer.DropCommandProperty, new Binding("BindingContext.ItemDropped", source: FavoritescenesCollectionView));
                dropGesture.SetBinding(DropGestureRecognizer.DropCommandParameterProperty, new Binding("."));
                baseView.GestureRecognizers.Add(dropGesture);

                baseView.Children.Add(new BoxView()
                {
                    Style = FindResource("CardViewSeparatorStyle") as Style,
                    Margin = new Thickness(0, -1, 0, 0)
                });

                Grid mainGrid = new Grid()
                {
                    RowSpacing = 0,
                    Padding = new Thickness(0),
                    RowDefinitions = (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("Auto,*,Auto"),
                };

                // Drop indicator shown above the item
                StackLayout draggedUpIndicator = new StackLayout()
                {
                    Style = FindResource("BaseStackLayoutStyle") as Style,
                };
                Grid.SetRow(draggedUpIndicator, 0);
                draggedUpIndicator.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBeingDraggedUp"));
                draggedUpIndicator.Children.Add(new Frame()
                {
                    Style = FindResource("HoveredFrameStyle") as Style,
                    BorderColor = (Color)FindResource("DefaultPageBackgroundColor"),
                    BackgroundColor = (Color)FindResource("DefaultPageBackgroundColor"),
                });
                draggedUpIndicator.Children.Add(new BoxView()
                {
                    Style = FindResource("CardViewSeparatorStyle") as Style,
                    Margin = new Thickness(0)
                });
                mainGrid.Children.Add(draggedUpIndicator);

                Frame draggableFrame = new Frame()
                {
                    Margin = new Thickness(21, 5),
                    Style = FindResource("DraggableFrameDtyle") as Style,
                };
                draggableFrame.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsDisabled", converter: FindResource("InverseBoolConverter") as IValueConverter));
                Grid.SetRow(draggableFrame, 1);

                DragGestureRecognizer dragGesture = new DragGestureRecognizer()
                {
                    CanDrag = true,
                };
                dragGesture.SetBinding(DragGestureRecognizer.DragStartingCommandProperty, new Binding("BindingContext.ItemDragged", source: FavoritescenesCollectionView));
                dragGesture.SetBinding(DragGestureRecognizer.DragStartingCommandParameterProperty, new Binding("."));
                dragGesture.SetBinding(DragGestureRecognizer.DropCompletedCommandProperty, new Binding("BindingContext.DragEndedCommand", source: FavoritescenesCollectionView));
                draggableFrame.GestureRecognizers.Add(dragGesture);

                Grid itemGrid = new Grid()
                {
                    Margin = new Thickness(0),
                    ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("Auto,Auto, *, Auto"),
                    ColumnSpacing = 12,
                    Padding = new Thickness(0, 6),
                };

                TintedImage removeImage = new TintedImage()
                {
                    Source = new ImageResolverExtension { Source = "remove_favourite.svg" }.ProvideValue(null) as ImageSource,
                    Style = FindResource("ListItemArrowImageStyle") as Style,
                };
                Grid.SetColumn(removeImage, 0);
                TapGestureRecognizer removeTap = new TapGestureRecognizer();
                removeTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.RemoveFavouriteScene", source: FavoritescenesCollectionView));
                removeTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                removeImage.GestureRecognizers.Add(removeTap);
                itemGrid.Children.Add(removeImage);

                TintedImage sceneIcon = new TintedImage()
                {
                    Margin = new Thickness(5, 0, 5, 0),
                };
                Grid.SetColumn(sceneIcon, 1);
                sceneIcon.SetBinding(CachedImage.SourceProperty, new Binding("SceneIcon"));
                sceneIcon.Style = FindResource("PrimaryColorListItemLegendImageStyle") as Style;
                itemGrid.Children.Add(sceneIcon);

                Label nameLabel = new Label();
                Grid.SetColumn(nameLabel, 2);
                nameLabel.SetBinding(Label.TextProperty, new Binding("Name"));
                nameLabel.Style = FindResource("ListeItemHeaderLabelStyle") as Style;
                itemGrid.Children.Add(nameLabel);

                TintedImage dragImage = new TintedImage()
                {
                    HeightRequest = 18,
                    WidthRequest = 18,
                };
                Grid.SetColumn(dragImage, 3);
                dragImage.Source = new ImageResolverExtension { Source = "drag_and_drop_icon.svg" }.ProvideValue(null) as ImageSource;
                dragImage.Style = FindResource("PrimaryColorListItemArrowImageStyle") as Style;
                itemGrid.Children.Add(dragImage);

                draggableFrame.Content = itemGrid;
                mainGrid.Children.Add(draggableFrame);

                // Drop indicator shown below the item
                StackLayout draggedOverIndicator = new StackLayout()
                {
                    Style = FindResource("BaseStackLayoutStyle") as Style,
                };
                Grid.SetRow(draggedOverIndicator, 2);
                draggedOverIndicator.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBeingDraggedOver"));
                draggedOverIndicator.Children.Add(new BoxView()
                {
                    Style = FindResource("CardViewSeparatorStyle") as Style,
                    Margin = new Thickness(0),
                });
                draggedOverIndicator.Children.Add(new Frame()
                {
                    Style = FindResource("HoveredFrameStyle") as Style,
                    BorderColor = (Color)FindResource("DefaultPageBackgroundColor"),
                    BackgroundColor = (Color)FindResource("DefaultPageBackgroundColor"),
                });
                mainGrid.Children.Add(draggedOverIndicator);

                baseView.Children.Add(mainGrid);
                return baseView;
            });
        }

        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out object value))
                return value;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
