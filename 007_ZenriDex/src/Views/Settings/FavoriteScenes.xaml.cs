/*
 * Shows two lists of scenes, favourites and the rest, whose rows are built in code and whose items
 * move between the lists by drag and drop or by add and remove icons. Drag-start handlers put the
 * dragged item and whether it came from the favourites list into the drag data's Properties under
 * "ItemObject" and "Favorite". Drop handlers read those keys back to reorder a list or move an
 * item across. Drag-over handlers set per-scene flags that the row templates bind to, and a
 * completed drop hands the favourites items to the view model's SaveScenesCommand.
 */
using FFImageLoading.Forms;
using ZenriDex.Controls;
using ZenriDex.Helper;
using ZenriDex.Models;
using ZenriDex.ViewModels.Settings;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Settings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FavoriteScenes : ContentPage
    {
        /// <summary>Row a drag started from; -1 when the dragged scene came from the other list.</summary>
        int initialDragRow = -1;

        /// <summary>
        /// The templates are attached before BindingContext is set. Their command bindings read
        /// "BindingContext.X" from the list views, which inherit the page's context, so they
        /// resolve once the view model is assigned below.
        /// </summary>
        public FavoriteScenes()
        {
            // Creates the named list views; the item-template calls below would receive null
            // fields if they ran first.
            InitializeComponent();
            // Favourite rows carry drag and drop recognizers and hover frames, while other rows
            // only get an add icon.
            BindableLayout.SetItemTemplate(FavoritescenesCollectionView, CreateFavoriteSceneTemplate());
            BindableLayout.SetItemTemplate(otherScenesColletionView, CreateOtherSceneTemplate());
            BindingContext = new FavoriteScenesViewModel();
        }

        /// <summary>
        /// Passes the page as sender so the view model can start its work each time the page is
        /// shown.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((FavoriteScenesViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        /// <summary>
        /// Pairs with OnAppearing, letting the view model stop what it started while the page was
        /// visible.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((FavoriteScenesViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }

        /// <summary>The hint a list shows where a dragged scene would be dropped.</summary>
        static class DropHint
        {
            /// <summary>Push: the scenes part to show the place (the hover frame above or below a scene).</summary>
            public enum DropHintMode { Push }
        }

        /// <summary>
        /// Shows the drop place in list: the scene at index gets its hover frame, below it when below is
        /// set, else above it; every other scene loses its frame (index -1 clears them all).
        /// </summary>
        void ShowDragNDropHint(StackLayout list, int index, DropHint.DropHintMode mode, bool below = false)
        {
            // Only SceneSpecificationModel items are touched, and other item types keep their
            // flags. GetItemsSource must not be null here, since OfType throws on a null source,
            // so callers check for IList first.
            var scenes = BindableLayout.GetItemsSource(list).OfType<SceneSpecificationModel>().ToList();
            for (int i = 0; i < scenes.Count; i++)
            {
                // Example: index 2 with below true sets IsBeingDraggedOver on scene 2 alone, and
                // every scene's IsBeingDraggedUp goes false. Index -1 matches no i, so all flags
                // clear.
                scenes[i].IsBeingDraggedOver = i == index && below;
                scenes[i].IsBeingDraggedUp = i == index && !below;
            }
        }

        void DragGestureRecognizer_DragStarting(System.Object sender, Xamarin.Forms.DragStartingEventArgs e)
        {
        }

        void DropGestureRecognizer_Drop(System.Object sender, Xamarin.Forms.DropEventArgs e)
        {
        }

        /// <summary>
        /// Forwards to the favourites handler, so a recognizer wired to this name starts a drag the
        /// same way.
        /// </summary>
        void DragGestureRecognizer_DragStarting_1(System.Object sender, Xamarin.Forms.DragStartingEventArgs e) => FavoritescenesCollectionView_DragStarting(sender, e);
        /// <summary>
        /// Forwards to the favourites drop handler with the same sender, so the drop index is found
        /// the same way.
        /// </summary>
        void DropGestureRecognizer_Drop_1(System.Object sender, Xamarin.Forms.DropEventArgs e) => FavoritescenesCollectionView_Drop(sender, e);

        
        /// <summary>
        /// Runs after a drag from a favourites row ends. It saves the favourites list as it now
        /// stands; the cast gives null if the source isn't an IList.
        /// </summary>
        void FavoritescenesCollectionView_DropCompleted(System.Object sender, Xamarin.Forms.DropCompletedEventArgs e)
        {
            (BindingContext as FavoriteScenesViewModel).SaveScenesCommand.Execute( (BindableLayout.GetItemsSource(FavoritescenesCollectionView) as IList) );
        }

        /// <summary>
        /// The sender's BindingContext is the scene row being hovered, and IndexOf gives -1 when it
        /// isn't in this list, which clears every hint.
        /// </summary>
        void FavoritescenesCollectionView_DragOver(System.Object sender, Xamarin.Forms.DragEventArgs e)
        {
            if (BindableLayout.GetItemsSource(FavoritescenesCollectionView) is IList && BindableLayout.GetItemsSource(otherScenesColletionView) is IList)
            {
                // Example: favourites [A,B,C] with C hovered gives indexTo 2, so C shows its lower
                // hover frame.
                var indexTo = BindableLayout.GetItemsSource(FavoritescenesCollectionView).OfType<object>().ToList().IndexOf((sender as BindableObject).BindingContext as object);

                // With zero or one favourite no position is shown, and the drop handler takes its
                // else branch instead.
                if ( BindableLayout.GetItemsSource(FavoritescenesCollectionView).OfType<object>().Count() > 1 )
                    ShowDragNDropHint(FavoritescenesCollectionView, indexTo, DropHint.DropHintMode.Push, true);
                else
                    ShowDragNDropHint(FavoritescenesCollectionView, -1, DropHint.DropHintMode.Push);
            }
        }

        /// <summary>
        /// The Properties set here are read back by both drop handlers, which cast "Favorite" to
        /// bool and so need the key present.
        /// </summary>
        void FavoritescenesCollectionView_DragStarting(System.Object sender, Xamarin.Forms.DragStartingEventArgs e)
        {
            if (BindableLayout.GetItemsSource(FavoritescenesCollectionView) is IList && BindableLayout.GetItemsSource(otherScenesColletionView) is IList)
            {
                // True marks a drag that started in the favourites list.
                e.Data.Properties["Favorite"] = true;
                e.Data.Properties["ItemObject"] = (sender as BindableObject).BindingContext;
            }
            else
                e.Cancel = true;
        }

        /// <summary>
        /// A drag from the other list can add to the favourites, so the favourites list is saved
        /// here too.
        /// </summary>
        void otherScenesColletionView_DropCompleted(System.Object sender, Xamarin.Forms.DropCompletedEventArgs e)
        {
            (BindingContext as FavoriteScenesViewModel).SaveScenesCommand.Execute((BindableLayout.GetItemsSource(FavoritescenesCollectionView) as IList));
        }

        /// <summary>
        /// Mirrors the favourites drag-over for the other list: the hovered row's lower frame shows
        /// only when the list holds two or more items.
        /// </summary>
        void otherScenesColletionView_DragOver(System.Object sender, Xamarin.Forms.DragEventArgs e)
        {
            if (BindableLayout.GetItemsSource(FavoritescenesCollectionView) is IList && BindableLayout.GetItemsSource(otherScenesColletionView) is IList)
            {
                var indexTo = BindableLayout.GetItemsSource(otherScenesColletionView).OfType<object>().ToList().IndexOf((sender as BindableObject).BindingContext as object);

                if (BindableLayout.GetItemsSource(otherScenesColletionView).OfType<object>().Count() > 1)
                    ShowDragNDropHint(otherScenesColletionView, indexTo, DropHint.DropHintMode.Push, true);
                else
                    ShowDragNDropHint(otherScenesColletionView, -1, DropHint.DropHintMode.Push);
            }
        }

        /// <summary>
        /// Unlike the favourites handler, this one starts the drag without checking that the item
        /// sources are lists.
        /// </summary>
        void otherScenesColletionView_DragStarting(System.Object sender, Xamarin.Forms.DragStartingEventArgs e)
        {
            // False tells the drop handlers the item came from the other list.
            e.Data.Properties["Favorite"] = false;
            e.Data.Properties["ItemObject"] = (sender as BindableObject).BindingContext;
        }

        /// <summary>
        /// Only a drag that began in this list is handled, so a favourite dropped here is ignored.
        /// </summary>
        void otherScenesColletionView_Drop(System.Object sender, Xamarin.Forms.DropEventArgs e)
        {
            // Enable reordering item at the same list
            if ( !(bool)e.Data.Properties["Favorite"] && BindableLayout.GetItemsSource(otherScenesColletionView).OfType<object>().Count() > 1 )
            {
                // indexTo is taken before the removal. Example: [A,B,C,D] with A dropped on C
                // gives indexTo 2; Remove gives [B,C,D], Add gives [B,C,D,A], and moving index 3
                // to 2 gives [B,C,A,D].
                int indexTo = BindableLayout.GetItemsSource(otherScenesColletionView).OfType<object>().ToList().IndexOf((sender as BindableObject).BindingContext as object);

                (BindableLayout.GetItemsSource(otherScenesColletionView) as IList).Remove(e.Data.Properties["ItemObject"]);
                (BindableLayout.GetItemsSource(otherScenesColletionView) as IList).Add(e.Data.Properties["ItemObject"]);
                (BindableLayout.GetItemsSource(otherScenesColletionView) as IList).Move(BindableLayout.GetItemsSource(otherScenesColletionView).OfType<object>().Count() - 1, indexTo);
            }
        }

        /// <summary>
        /// Rows of both templates have no drop recognizer wired to this handler by name; it is
        /// reached through DropGestureRecognizer_Drop_1 or a recognizer set up elsewhere.
        /// </summary>
        void FavoritescenesCollectionView_Drop(System.Object sender, Xamarin.Forms.DropEventArgs e)
        {
            // Move to the other list is only supported when the target list contains at least 2 items
            if (BindableLayout.GetItemsSource(FavoritescenesCollectionView).OfType<object>().Count() > 1)
            {
                // Position of the row the item was dropped on, taken before any removal or add
                // changes the list.
                int indexTo = BindableLayout.GetItemsSource(FavoritescenesCollectionView).OfType<object>().ToList().IndexOf((sender as BindableObject).BindingContext as object);

                // The item stored by whichever DragStarting handler began this drag.
                var data = e.Data.Properties["ItemObject"];

                // Favorite to Other List
                if ( (bool)e.Data.Properties["Favorite"] )
                {

                    (BindableLayout.GetItemsSource(FavoritescenesCollectionView) as IList).Remove(data);
                    (BindableLayout.GetItemsSource(otherScenesColletionView) as IList).Add(data);
                }
                // Other to Favorit List
                else
                {
                    // Marks, per the field's meaning, that the dragged scene came from the other
                    // list.
                    initialDragRow = -1;
                    (BindableLayout.GetItemsSource(otherScenesColletionView) as IList).Remove(data);
                    (BindableLayout.GetItemsSource(FavoritescenesCollectionView) as IList).Add(data);

                    if ((data as HomeViewModel.Scene)?.Age > TimeSpan.FromHours(12))
                        (BindableLayout.GetItemsSource(otherScenesColletionView) as IList).Add(data );

                    (BindableLayout.GetItemsSource(FavoritescenesCollectionView) as IList).Move(BindableLayout.GetItemsSource(FavoritescenesCollectionView).OfType<object>().ToList().IndexOf(data), indexTo);
                }

                // Hide upper separator
                otherScenesSeperatorfCollectionViewMargin.Padding = new Thickness(0);
            }
            else
            {
                // The sender may be the drop target grid itself or a child of it; in either case
                // that grid gets the "Color" brush.
                var dropGrid = (sender as Grid) ?? ((sender as Element)?.Parent as Grid);
                if (dropGrid != null)
                    dropGrid.Background = new Xamarin.Forms.SolidColorBrush( (Color)Application.Current.Resources["Color"] );

                // Resets the separator padding of the list the item was dragged from.
                if ( !(bool)e.Data.Properties["Favorite"] )
                    otherScenesSeperatorfCollectionViewMargin.Padding = new Thickness(0);
                else
                    FavoriteSeperatorfCollectionViewMargin.Padding = new Thickness(0);
            }
        }

        /// <summary>
        /// Each favourite row stacks a separator over a three-row grid: the upper hover frame (row
        /// 0, shown on IsBeingDraggedUp), the draggable card (row 1), and the lower hover frame
        /// (row 2, shown on IsBeingDraggedOver). ShowDragNDropHint sets those flags.
        /// </summary>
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
                // The row's own BindingContext is the scene, so the command is read from the list
                // view's BindingContext, while "." passes the scene itself as the parameter.
                dropGesture.SetBinding(DropGestureRecognizer.DragLeaveCommandProperty, new Binding("BindingContext.ItemDragLeave", source: FavoritescenesCollectionView));
                dropGesture.SetBinding(DropGestureRecognizer.DragLeaveCommandParameterProperty, new Binding("."));
                dropGesture.SetBinding(DropGestureRecognizer.DragOverCommandProperty, new Binding("BindingContext.ItemDraggedOver", source: FavoritescenesCollectionView));
                dropGesture.SetBinding(DropGestureRecognizer.DragOverCommandParameterProperty, new Binding("."));
                dropGesture.SetBinding(DropGestureRecognizer.DropCommandProperty, new Binding("BindingContext.ItemDropped", source: FavoritescenesCollectionView));
                dropGesture.SetBinding(DropGestureRecognizer.DropCommandParameterProperty, new Binding("."));
                baseView.GestureRecognizers.Add(dropGesture);

                // The -1 top margin pulls the separator up one unit onto the edge of the row
                // above.
                baseView.Children.Add(new BoxView()
                {
                    Style = FindResource("CardViewSeparatorStyle") as Style,
                    Margin = new Thickness(0, -1, 0, 0)
                });

                // Row heights use the same string form XAML would, so the card fills the middle
                // and the hover rows take only what they need.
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
                // The card is enabled only while the scene's IsDisabled is false.
                draggableFrame.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsDisabled", converter: FindResource("InverseBoolConverter") as IValueConverter));
                Grid.SetRow(draggableFrame, 1);

                DragGestureRecognizer dragGesture = new DragGestureRecognizer()
                {
                    CanDrag = true,
                };
                // Starting a drag sends the scene to ItemDragged; DragEndedCommand gets no
                // parameter.
                dragGesture.SetBinding(DragGestureRecognizer.DragStartingCommandProperty, new Binding("BindingContext.ItemDragged", source: FavoritescenesCollectionView));
                dragGesture.SetBinding(DragGestureRecognizer.DragStartingCommandParameterProperty, new Binding("."));
                dragGesture.SetBinding(DragGestureRecognizer.DropCompletedCommandProperty, new Binding("BindingContext.DragEndedCommand", source: FavoritescenesCollectionView));
                draggableFrame.GestureRecognizers.Add(dragGesture);

                // Columns: remove icon 0, scene icon 1, name 2 (star width, takes the rest), drag
                // handle 3.
                Grid itemGrid = new Grid()
                {
                    Margin = new Thickness(0),
                    ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("Auto,Auto, *, Auto"),
                    ColumnSpacing = 12,
                    Padding = new Thickness(0, 6),
                };

                // The image is resolved in code through ProvideValue with a null service provider,
                // not through XAML markup.
                TintedImage removeImage = new TintedImage()
                {
                    Source = new ImageResolverExtension { Source = "remove_favourite.svg" }.ProvideValue(null) as ImageSource,
                    Style = FindResource("ListItemArrowImageStyle") as Style,
                };
                Grid.SetColumn(removeImage, 0);
                TapGestureRecognizer removeTap = new TapGestureRecognizer();
                // Tapping the remove icon sends the scene to the view model's RemoveFavouriteScene
                // command.
                removeTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.RemoveFavouriteScene", source: FavoritescenesCollectionView));
                removeTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                removeImage.GestureRecognizers.Add(removeTap);
                itemGrid.Children.Add(removeImage);

                // SceneIconAndName builds new views on each call, so every row gets its own icon
                // and label.
                foreach (View cell in SceneIconAndName())
                    itemGrid.Children.Add(cell);

                TintedImage dragImage = new TintedImage()
                {
                    HeightRequest = 18,
                    WidthRequest = 18,
                };
                // The last column keeps the drag handle at the right end of the card.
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

        /// <summary>A scene row's icon (column 1) and name (column 2), in both lists.</summary>
        private View[] SceneIconAndName()
        {
            // Every call returns new views, because one view can't sit in two parents or in two
            // rows.
            TintedImage sceneIcon = new TintedImage()
            {
                Margin = new Thickness(5, 0, 5, 0),
            };
            Grid.SetColumn(sceneIcon, 1);
            // Binds FFImageLoading's CachedImage source property to the scene's SceneIcon.
            sceneIcon.SetBinding(CachedImage.SourceProperty, new Binding("SceneIcon"));
            sceneIcon.Style = FindResource("PrimaryColorListItemLegendImageStyle") as Style;

            Label nameLabel = new Label();
            Grid.SetColumn(nameLabel, 2);
            nameLabel.SetBinding(Label.TextProperty, new Binding("Name"));
            nameLabel.Style = FindResource("ListeItemHeaderLabelStyle") as Style;
            return new View[] { sceneIcon, nameLabel };
        }

        /// <summary>The row of a scene that isn't a favourite: its add icon makes it one.</summary>
        private DataTemplate CreateOtherSceneTemplate()
        {
            // Other rows have no drag or drop recognizers. A scene moves to the favourites through
            // the add icon or by dropping it on the favourites list.
            return new DataTemplate(() =>
            {
                // addImage isn't given a column, so it stays in column 0 of the three-column grid.
                TintedImage addImage = new TintedImage()
                {
                    Source = new ImageResolverExtension { Source = "add_favourite.svg" }.ProvideValue(null) as ImageSource,
                    Style = FindResource("ListItemArrowImageStyle") as Style,
                };
                TapGestureRecognizer addTap = new TapGestureRecognizer();
                // Tapping sends the scene to AddFavouriteScene on the other list's inherited view
                // model.
                addTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.AddFavouriteScene", source: otherScenesColletionView));
                addTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                addImage.GestureRecognizers.Add(addTap);

                Grid itemGrid = new Grid()
                {
                    Margin = new Thickness(0),
                    ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("Auto,Auto,*"),
                    ColumnSpacing = 12,
                    Padding = new Thickness(0, 6),
                    Children = { addImage },
                };
                foreach (View cell in SceneIconAndName())
                    itemGrid.Children.Add(cell);

                StackLayout baseView = new StackLayout()
                {
                    Spacing = 0,
                    Padding = 0,
                };
                baseView.Children.Add(new BoxView()
                {
                    Style = FindResource("CardViewSeparatorStyle") as Style,
                    Margin = new Thickness(0, -1, 0, 0)
                });
                // The card uses the non-draggable frame style, unlike the draggable style on
                // favourite cards.
                baseView.Children.Add(new Frame() { Style = FindResource("NonDraggableFrameDtyle") as Style, Content = itemGrid });
                return baseView;
            });
        }

        /// <summary>
        /// Looks in the page's resources first, then the application's, and returns null when
        /// neither has the key. Callers using "as Style" then get a null style, but direct casts to
        /// Color throw on null.
        /// </summary>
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
