/*
 * Builds a device-favourites settings page entirely in code, with two bindable lists: favourite
 * devices that can be reordered by drag and drop or removed, and other devices that can be added.
 * InitializeComponent builds the visual tree, stores both list layouts in fields, and then
 * attaches item templates whose command bindings use those layouts as their source. Through that
 * source the bindings reach the page's FavoriteDevicesViewModel, which the constructor assigns
 * after the tree exists. The view model is told when the page appears and disappears.
 */
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using FFImageLoading.Forms;
using ZenriDex.Controls;
using ZenriDex.Helper;
using ZenriDex.Models;
using ZenriDex.ViewModels.Settings;

namespace ZenriDex.Views.Settings
{
    public partial class FavoriteDevices : ContentPage
    {
        /// <summary>
        /// Points at the favourites layout that InitializeComponent builds. FavoriteDeviceTemplate
        /// uses it as the source of its command bindings, so it must be assigned before any
        /// favourite row is created.
        /// </summary>
        private StackLayout FavoritedevicesCollectionView;
        /// <summary>
        /// Points at the other-devices layout. The add-favourite tap binding in LoadDataTemplate
        /// uses it as its source to reach the view model's command.
        /// </summary>
        private StackLayout otherdevicesColletionView;

        /// <summary>
        /// Builds one other-devices row: an add icon, the device image and the name in a
        /// three-column grid, inside a frame placed below a separator. Tapping the add icon runs
        /// the view model's AddFavouriteDevice with the row's device.
        /// </summary>
        private object LoadDataTemplate()
        {
            // The negative top margin pulls the separator up by one unit.
            var separator = new BoxView() { Style = FindTemplateStyle( "CardViewSeparatorStyle" ), Margin = new Thickness( 0, -1, 0, 0 ) };

            var addFavouriteImage = new TintedImage()
            {
                Source = (ImageSource)new ImageResolverExtension() { Source = "add_favourite.svg" }.ProvideValue( null ),
                Style = FindTemplateStyle( "ListItemArrowImageStyle" ),
            };
            Grid.SetColumn( addFavouriteImage, 0 );

            var addFavouriteTap = new TapGestureRecognizer();
            // Inside the row, BindingContext is the device item, so the command is read from the
            // layout's BindingContext instead, which is the page's view model inherited from the
            // page.
            addFavouriteTap.SetBinding( TapGestureRecognizer.CommandProperty, new Binding( "BindingContext.AddFavouriteDevice", source: otherdevicesColletionView ) );
            // The path "." passes the row's own item as the parameter.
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

        /// <summary>
        /// Looks in the page's own Resources first and falls back to the application dictionary.
        /// </summary>
        private Style FindTemplateStyle( string key )
        {
            if ( Resources != null && Resources.TryGetValue( key, out object value ) )
                return (Style)value;

            return (Style)Application.Current.Resources[ key ];
        }

        /// <summary>
        /// Bindings are created in InitializeComponent first. Setting BindingContext afterwards
        /// lets the value flow down the tree and resolve all of them at once.
        /// </summary>
        public FavoriteDevices()
        {
            InitializeComponent();
            BindingContext = new FavoriteDevicesViewModel();
        }

        /// <summary>
        /// Notifies the view model each time the page is shown, with this page as the sender.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((FavoriteDevicesViewModel)BindingContext).OnViewModelActiveAsync(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Mirrors OnAppearing when the page is hidden.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((FavoriteDevicesViewModel)BindingContext).OnViewModelInactiveAsync(this, System.EventArgs.Empty);
        }

        private sealed partial class FavoriteDeviceTemplate
        {
            internal object[] parentValues;
            internal FavoriteDevices root;

            /// <summary>
            /// Builds one favourite row as a three-row grid. A placeholder above the card shows
            /// while IsBeingDraggedUp is true, a placeholder below shows while IsBeingDraggedOver
            /// is true, and the draggable card sits between them. The drop recognizer covers the
            /// whole item layout, so leave, over and drop events fire anywhere on the row and pass
            /// the row's item to the view model.
            /// </summary>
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
                // The card is disabled while the item's IsDisabled is true, because the converter
                // inverts the value.
                draggableFrame.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsDisabled", converter: (IValueConverter)FindResource("InverseBoolConverter")));
                Grid.SetRow(draggableFrame, 1);

                // Dragging starts only on the card. DragStarting hands the dragged item to
                // ItemDragged, and DropCompleted calls DragEndedCommand with no parameter.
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
                // Tapping the remove icon passes the row's item to RemoveFavouriteDevice.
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

                // The fixed 18-by-18 size keeps the drag handle in the last Auto column at a
                // constant width.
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

            /// <summary>
            /// Returns an empty frame coloured like the page background. It shows the gap where the
            /// dragged item would land.
            /// </summary>
            private static Frame CreateHoveredFrame()
            {
                return new Frame
                {
                    Style = (Style)FindResource("HoveredFrameStyle"),
                    BorderColor = (Color)FindResource("DefaultPageBackgroundColor"),
                    BackgroundColor = (Color)FindResource("DefaultPageBackgroundColor")
                };
            }

            /// <summary>
            /// Every command binding in the row takes its source from the page's favourites layout,
            /// so root must be set before LoadDataTemplate runs.
            /// </summary>
            private Binding CollectionViewBinding(string path)
            {
                return new Binding(path, source: root.FavoritedevicesCollectionView);
            }

            /// <summary>
            /// The extension is called with no service provider.
            /// </summary>
            private static ImageSource ResolveImage(string source)
            {
                return (ImageSource)new ImageResolverExtension { Source = source }.ProvideValue(null);
            }

            /// <summary>
            /// Returns null instead of throwing when there is no current application or the key is
            /// absent from its resources.
            /// </summary>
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

        /// <summary>
        /// Lays the loading overlay and the scroll view into the same grid cell, so the overlay
        /// covers the content while IsActivityIndicatorRunning is true. Either the no-devices
        /// message or the content stack is visible, chosen by NoDevicesInGateway. Each list layout
        /// is registered in the name scope and stored in its field before its template is attached,
        /// and the favourites template loader gets root set to this page. The page's Resources are
        /// replaced by a dictionary that holds only the two converters.
        /// </summary>
        private void InitializeComponent()
        {
            var grid = new Grid();

            var nameScope = Xamarin.Forms.Internals.NameScope.GetNameScope(this) ?? new Xamarin.Forms.Internals.NameScope();
            Xamarin.Forms.Internals.NameScope.SetNameScope(this, nameScope);

            var dragColorConverter = new DragColorConverter();
            var inverseBoolConverter = new InverseBoolConverter();
            Resources = new ResourceDictionary
            {
                { "DragColorConverter", dragColorConverter },
                { "InverseBoolConverter", inverseBoolConverter }
            };

            Title = (string)ProvideMarkupValue(new TranslateExtension { Text = "device_favorites" }, this, Page.TitleProperty);

            // Loading overlay
            var loadingFrame = new Frame();
            loadingFrame.Style = FindStyle("LoadingMessageContainerFrameStyle");
            loadingFrame.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsActivityIndicatorRunning"));

            var loadingStack = new StackLayout();
            loadingStack.Style = FindStyle("LoadingMessageStackStyle");

            var activityIndicator = new ActivityIndicator();
            activityIndicator.Style = FindStyle("PrimaryActivityIndicatorStyle");
            activityIndicator.SetBinding(ActivityIndicator.IsRunningProperty, new Binding("IsActivityIndicatorRunning"));
            loadingStack.Children.Add(activityIndicator);

            var loadingLabel = new Label();
            loadingLabel.Text = (string)ProvideMarkupValue(new TranslateExtension { Text = "loading_message" }, loadingLabel, Label.TextProperty);
            loadingLabel.Style = FindStyle("LoadingMessageLabelStyle");
            loadingStack.Children.Add(loadingLabel);

            loadingFrame.Content = loadingStack;
            grid.Children.Add(loadingFrame);

            // Page content
            var scrollView = new ScrollView();
            Grid.SetRow(scrollView, 0);

            var pageStack = new StackLayout { Spacing = 0d };

            var noDevicesMessage = new MessageControl();
            noDevicesMessage.Margin = new Thickness(16d, 16d, 16d, 16d);
            noDevicesMessage.SetValue(MessageControl.MessageStyleProperty, MessageControl.MessageType.Standard);
            noDevicesMessage.SetValue(MessageControl.MessageLevelProperty, MessageControl.MessageLevelEnum.Info);
            noDevicesMessage.Text = (FormattedString)ProvideMarkupValue(new TranslateExtension { Text = "wgt_selected_favorite_no_devices_pair" }, noDevicesMessage, MessageControl.TextProperty);
            noDevicesMessage.Title = (string)ProvideMarkupValue(new TranslateExtension { Text = "wgt_selected_favorite_no_devices" }, noDevicesMessage, MessageControl.TitleProperty);
            noDevicesMessage.Image = (ImageSource)ProvideMarkupValue(new ImageResolverExtension { Source = "hint.svg" }, noDevicesMessage, MessageControl.ImageProperty);
            noDevicesMessage.SetBinding(VisualElement.IsVisibleProperty, new Binding("NoDevicesInGateway"));
            pageStack.Children.Add(noDevicesMessage);

            var contentStack = new StackLayout();
            contentStack.Style = FindStyle("ContainerStackLayoutStyle");
            contentStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("NoDevicesInGateway", converter: inverseBoolConverter));

            // Favourite devices section
            var favoritesHeader = new StackLayout();
            favoritesHeader.Margin = new Thickness(0d, 12d, 0d, 8d);
            favoritesHeader.Style = FindStyle("VerticalSectionPaddedStackLayoutStyle");

            var favoritesTitle = new Label();
            favoritesTitle.Text = (string)ProvideMarkupValue(new TranslateExtension { Text = "wgt_selected_favorite_title" }, favoritesTitle, Label.TextProperty);
            favoritesTitle.Style = FindStyle("SectionTitleStyle");
            favoritesTitle.Margin = new Thickness(4d, 0d);
            favoritesHeader.Children.Add(favoritesTitle);

            var favoritesHint = new Label();
            favoritesHint.Text = (string)ProvideMarkupValue(new TranslateExtension { Text = "wgt_selected_favorite_rearrange_help" }, favoritesHint, Label.TextProperty);
            favoritesHint.Style = FindStyle("ListeItemHintLabelStyle");
            favoritesHeader.Children.Add(favoritesHint);

            contentStack.Children.Add(favoritesHeader);

            var noFavoritesMessage = new MessageControl();
            noFavoritesMessage.Margin = new Thickness(0d);
            noFavoritesMessage.SetValue(MessageControl.MessageStyleProperty, MessageControl.MessageType.Standard);
            noFavoritesMessage.SetValue(MessageControl.MessageLevelProperty, MessageControl.MessageLevelEnum.Info);
            noFavoritesMessage.Text = (FormattedString)ProvideMarkupValue(new TranslateExtension { Text = "wgt_selected_favorite_empty_message" }, noFavoritesMessage, MessageControl.TextProperty);
            noFavoritesMessage.SetValue(MessageControl.TitleProperty, "");
            noFavoritesMessage.Image = (ImageSource)ProvideMarkupValue(new ImageResolverExtension { Source = "hint.svg" }, noFavoritesMessage, MessageControl.ImageProperty);
            noFavoritesMessage.SetBinding(VisualElement.IsVisibleProperty, new Binding("NoFavouriteDevices"));
            contentStack.Children.Add(noFavoritesMessage);

            var favoritesFrame = new Frame();
            favoritesFrame.Margin = new Thickness(0d, 8d, 0d, 0d);
            favoritesFrame.Padding = new Thickness(-16d, 0d, -16d, 0d);
            favoritesFrame.Style = FindStyle("BaseFrameStyle");
            favoritesFrame.SetBinding(VisualElement.IsVisibleProperty, new Binding("NoFavouriteDevices", converter: inverseBoolConverter));

            var favoritesLayout = new StackLayout();
            nameScope.RegisterName("FavoritedevicesCollectionView", favoritesLayout);
            if (favoritesLayout.StyleId == null)
            {
                favoritesLayout.StyleId = "FavoritedevicesCollectionView";
            }
            FavoritedevicesCollectionView = favoritesLayout;
            favoritesLayout.Margin = new Thickness(0d);
            favoritesLayout.Padding = new Thickness(0d);
            favoritesLayout.Spacing = 0d;
            favoritesLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("ListOfFavouriteDevices"));
            favoritesLayout.VerticalOptions = LayoutOptions.Center;

            var favoriteItemTemplate = new DataTemplate();
            var favoriteTemplateLoader = new FavoriteDeviceTemplate
            {
                parentValues = new object[] { favoriteItemTemplate, favoritesLayout, favoritesFrame, contentStack, pageStack, scrollView, grid, this },
                root = this
            };
            ((Xamarin.Forms.Internals.IDataTemplate)favoriteItemTemplate).LoadTemplate = favoriteTemplateLoader.LoadDataTemplate;
            BindableLayout.SetItemTemplate(favoritesLayout, favoriteItemTemplate);

            favoritesFrame.Content = favoritesLayout;
            contentStack.Children.Add(favoritesFrame);

            // Other devices section
            var otherHeader = new StackLayout();
            otherHeader.Margin = new Thickness(0d, 30d, 0d, 8d);
            otherHeader.Style = FindStyle("VerticalSectionPaddedStackLayoutStyle");
            otherHeader.SetBinding(VisualElement.IsVisibleProperty, new Binding("OtherDevicesExist"));

            var otherTitle = new Label();
            otherTitle.Text = (string)ProvideMarkupValue(new TranslateExtension { Text = "wgt_selected_other_devices" }, otherTitle, Label.TextProperty);
            otherTitle.Style = FindStyle("SectionTitleStyle");
            otherTitle.Margin = new Thickness(4d, 0d);
            otherHeader.Children.Add(otherTitle);

            var otherHint = new Label();
            otherHint.Text = (string)ProvideMarkupValue(new TranslateExtension { Text = "wgt_selected_favorite_other_howto" }, otherHint, Label.TextProperty);
            otherHint.Style = FindStyle("ListeItemHintLabelStyle");
            otherHeader.Children.Add(otherHint);

            contentStack.Children.Add(otherHeader);

            var otherFrame = new Frame();
            otherFrame.Margin = new Thickness(0d, 8d, 0d, 0d);
            otherFrame.Padding = new Thickness(-16d, 0d, -16d, 0d);
            otherFrame.Style = FindStyle("BaseFrameStyle");
            otherFrame.SetBinding(VisualElement.IsVisibleProperty, new Binding("OtherDevicesExist"));

            var otherLayout = new StackLayout();
            nameScope.RegisterName("otherdevicesColletionView", otherLayout);
            if (otherLayout.StyleId == null)
            {
                otherLayout.StyleId = "otherdevicesColletionView";
            }
            otherdevicesColletionView = otherLayout;
            otherLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("ListOfOtherDevices"));
            otherLayout.Margin = new Thickness(0d);
            otherLayout.Padding = new Thickness(0d);
            otherLayout.Spacing = 0d;
            otherLayout.VerticalOptions = LayoutOptions.Center;

            var otherItemTemplate = new DataTemplate();
            ((Xamarin.Forms.Internals.IDataTemplate)otherItemTemplate).LoadTemplate = LoadDataTemplate;
            BindableLayout.SetItemTemplate(otherLayout, otherItemTemplate);

            otherFrame.Content = otherLayout;
            contentStack.Children.Add(otherFrame);

            pageStack.Children.Add(contentStack);
            scrollView.Content = pageStack;
            grid.Children.Add(scrollView);

            Content = grid;
        }

        /// <summary>
        /// Evaluates a markup extension in code the way the XAML loader would. It supplies a
        /// value-target provider naming the target object, this page as its parent and the target
        /// property. targetProperty must be a BindableProperty, because its ReturnType decides
        /// whether a conversion is needed.
        /// </summary>
        private object ProvideMarkupValue(IMarkupExtension extension, object target, object targetProperty)
        {
            var serviceProvider = new Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
            // The object array lists the target first and then the page, giving the extension a
            // parent chain to walk.
            var valueTargetProvider = new Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider(
                new object[] { target, this },
                targetProperty,
                Xamarin.Forms.Internals.NameScope.GetNameScope(this));
            serviceProvider.Add(typeof(IProvideValueTarget), valueTargetProvider);
            serviceProvider.Add(typeof(IReferenceProvider), valueTargetProvider);
            // As XAML does, a value not of the property's type goes through the type's implicit
            // conversion (a translated string on a FormattedString property).
            var value = extension.ProvideValue(serviceProvider);
            var type = ((BindableProperty)targetProperty).ReturnType;
            // For Label.TextProperty the return type is string, so a translated string already
            // matches and no operator is looked up. For MessageControl.TextProperty the type is
            // FormattedString, so op_Implicit(string) is looked up on that type.
            var conversion = value == null || type.IsInstanceOfType(value) ? null : type.GetMethod("op_Implicit", new[] { value.GetType() });
            // Null values, matching values, and values with no matching operator are all returned
            // unchanged.
            return conversion == null ? value : conversion.Invoke(null, new[] { value });
        }

        /// <summary>
        /// Looks only in the application dictionary, through the indexer, so it needs
        /// Application.Current to be set.
        /// </summary>
        private static Style FindStyle(string key)
        {
            return (Style)Application.Current.Resources[key];
        }
    }
}
