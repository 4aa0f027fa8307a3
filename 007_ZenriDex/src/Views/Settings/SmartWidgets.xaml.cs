/*
 * Builds a settings page in code that lists smart widgets in three bound sections: favourites that
 * can be reordered by drag and drop, other available widgets that can be added to the favourites,
 * and unavailable widgets. A loading overlay and a no-devices message sit beside them. Each
 * section's visibility follows a boolean on the page's binding context (NoDevicesInGateway,
 * NoFavoriteSmartWidgets, OtherWidgetsExist, UnavailableWidgetsExist). Item templates bind their
 * commands through the favourites layout's BindingContext, so the handlers live on the page-level
 * view model rather than on each item, and the item itself is passed as the command parameter.
 * Styles and converters are looked up in page resources first and then in application resources.
 */
using FFImageLoading.Forms;
using ZenriDex.Controls;
using ZenriDex.Helper;
using ZenriDex.ViewModels;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Settings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SmartWidgets : ContentPage
    {
        /// <summary>
        /// Holds favourite items; LoadOtherWidgetTemplate uses this instance as a binding source,
        /// and FavoriteWidgetTemplate finds it by its name-scope registration, so both rely on it
        /// being assigned and registered in InitializeComponent.
        /// </summary>
        private StackLayout FavoritedevicesCollectionView;
        /// <summary>
        /// Shows the items of ListOfAvailableSmartWidgets, each built by LoadOtherWidgetTemplate.
        /// </summary>
        private StackLayout otherSmartWidgetsCollectionView;
        /// <summary>
        /// Shows the items of ListOfUnavailableSmartWidgets, with an empty view holding the
        /// no-devices texts when the bound list has no items.
        /// </summary>
        private StackLayout unavailableSmartWidgets;

        /// <summary>
        /// Builds the whole tree in order: it fills the page resources with converters first,
        /// because later bindings and the nested templates look the converters up by key. A single
        /// InverseBoolConverter instance is shared by every inverted visibility binding. Sections
        /// are paired on the same flag: the no-devices message and the container use
        /// NoDevicesInGateway and its inverse, and the empty-favourites message and the favourites
        /// frame use NoFavoriteSmartWidgets and its inverse. The favourites layout is registered in
        /// a page NameScope before Content is assigned, and the favourite item template locates it
        /// through that scope.
        /// </summary>
        private void InitializeComponent()
        {
            var dragColorConverter = new DragColorConverter();
            var inverseBoolConverter = new InverseBoolConverter();
            var stringToSvgImageSourceConverter = new StringToSvgImageSourceConverter();

            var resources = new ResourceDictionary();
            resources.Add("DragColorConverter", dragColorConverter);
            resources.Add("InverseBoolConverter", inverseBoolConverter);
            resources.Add("stringToSvgImageSourceConverter", stringToSvgImageSourceConverter);
            Resources = resources;

            Title = "Smart Widgets";

            var rootGrid = new Grid();

            // Loading overlay
            var loadingFrame = new Frame
            {
                Style = FindStyle("LoadingMessageContainerFrameStyle")
            };
            loadingFrame.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsActivityIndicatorRunning"));

            var loadingStack = new StackLayout
            {
                Style = FindStyle("LoadingMessageStackStyle")
            };

            var activityIndicator = new ActivityIndicator
            {
                Style = FindStyle("PrimaryActivityIndicatorStyle")
            };
            activityIndicator.SetBinding(ActivityIndicator.IsRunningProperty, new Binding("IsActivityIndicatorRunning"));
            loadingStack.Children.Add(activityIndicator);

            var loadingLabel = new Label
            {
                Text = (string)ProvideValue(new TranslateExtension { Text = "loading_message" }),
                Style = FindStyle("LoadingMessageLabelStyle")
            };
            loadingStack.Children.Add(loadingLabel);

            loadingFrame.Content = loadingStack;
            rootGrid.Children.Add(loadingFrame);

            // Main content
            var scrollView = new ScrollView();
            Grid.SetRow(scrollView, 0);

            var mainStack = new StackLayout
            {
                Spacing = 0
            };

            var noDevicesMessage = new MessageControl
            {
                Margin = new Thickness(16, 16, 16, 16),
                MessageStyle = MessageControl.MessageType.Standard,
                MessageLevel = MessageControl.MessageLevelEnum.Info
            };
            noDevicesMessage.Text = (FormattedString)ProvideValue(new TranslateExtension { Text = "wgt_selected_smartwgt_no_devices_pair" }, MessageControl.TextProperty);
            noDevicesMessage.Title = (string)ProvideValue(new TranslateExtension { Text = "wgt_selected_smartwgt_no_devices" });
            noDevicesMessage.Image = (ImageSource)ProvideValue(new ImageResolverExtension { Source = "hint.svg" });
            noDevicesMessage.SetBinding(VisualElement.IsVisibleProperty, new Binding("NoDevicesInGateway"));
            mainStack.Children.Add(noDevicesMessage);

            var containerStack = new StackLayout
            {
                Style = FindStyle("ContainerStackLayoutStyle")
            };
            containerStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("NoDevicesInGateway", converter: inverseBoolConverter));

            // Favourite widgets
            var favoriteHeaderStack = new StackLayout
            {
                Margin = new Thickness(0, 12, 0, 8),
                Style = FindStyle("VerticalSectionPaddedStackLayoutStyle")
            };
            var favoriteTitleLabel = new Label
            {
                Text = (string)ProvideValue(new TranslateExtension { Text = "wgt_selected_smartwgt_title" }),
                Style = FindStyle("SectionTitleStyle"),
                Margin = new Thickness(4, 0)
            };
            favoriteHeaderStack.Children.Add(favoriteTitleLabel);
            var favoriteHintLabel = new Label
            {
                Text = (string)ProvideValue(new TranslateExtension { Text = "wgt_selected_smartwgt_rearrange_help" }),
                Style = FindStyle("ListeItemHintLabelStyle")
            };
            favoriteHeaderStack.Children.Add(favoriteHintLabel);
            containerStack.Children.Add(favoriteHeaderStack);

            var emptyFavoritesMessage = new MessageControl
            {
                Margin = new Thickness(0),
                MessageStyle = MessageControl.MessageType.Standard,
                MessageLevel = MessageControl.MessageLevelEnum.Info,
                Title = ""
            };
            emptyFavoritesMessage.Text = (FormattedString)ProvideValue(new TranslateExtension { Text = "wgt_selected_smartwgt_empty_message" }, MessageControl.TextProperty);
            emptyFavoritesMessage.Image = (ImageSource)ProvideValue(new ImageResolverExtension { Source = "hint.svg" });
            emptyFavoritesMessage.SetBinding(VisualElement.IsVisibleProperty, new Binding("NoFavoriteSmartWidgets"));
            containerStack.Children.Add(emptyFavoritesMessage);

            var favoritesFrame = new Frame
            {
                Margin = new Thickness(0, 8, 0, 8),
                Padding = new Thickness(-16, 0, -16, 0),
                Style = FindStyle("BaseFrameStyle")
            };
            favoritesFrame.SetBinding(VisualElement.IsVisibleProperty, new Binding("NoFavoriteSmartWidgets", converter: inverseBoolConverter));

            FavoritedevicesCollectionView = new StackLayout
            {
                StyleId = "FavoritedevicesCollectionView",
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                Spacing = 0,
                VerticalOptions = LayoutOptions.Center
            };
            FavoritedevicesCollectionView.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("ListOfFavouriteSmartWidgets"));
            BindableLayout.SetItemTemplate(FavoritedevicesCollectionView, new DataTemplate(LoadFavoriteWidgetTemplate));
            favoritesFrame.Content = FavoritedevicesCollectionView;
            containerStack.Children.Add(favoritesFrame);

            // Other widgets
            var otherHeaderStack = new StackLayout
            {
                Margin = new Thickness(0, 30, 0, 10),
                Style = FindStyle("VerticalSectionPaddedStackLayoutStyle")
            };
            otherHeaderStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("OtherWidgetsExist"));
            var otherTitleLabel = new Label
            {
                Text = (string)ProvideValue(new TranslateExtension { Text = "wgt_selected_smartwgt_other" }),
                Style = FindStyle("SectionTitleStyle"),
                Margin = new Thickness(4, 0)
            };
            otherHeaderStack.Children.Add(otherTitleLabel);
            var otherHintLabel = new Label
            {
                Text = (string)ProvideValue(new TranslateExtension { Text = "wgt_selected_smartwgt_other_howto" }),
                Style = FindStyle("ListeItemHintLabelStyle")
            };
            otherHeaderStack.Children.Add(otherHintLabel);
            containerStack.Children.Add(otherHeaderStack);

            var otherFrame = new Frame
            {
                Margin = new Thickness(0, 8, 0, 0),
                Padding = new Thickness(-16, 0, -16, -1),
                Style = FindStyle("BaseFrameStyle"),
                IsClippedToBounds = true
            };
            otherFrame.SetBinding(VisualElement.IsVisibleProperty, new Binding("OtherWidgetsExist"));

            otherSmartWidgetsCollectionView = new StackLayout
            {
                StyleId = "otherSmartWidgetsCollectionView",
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                Spacing = 0,
                VerticalOptions = LayoutOptions.Center
            };
            otherSmartWidgetsCollectionView.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("ListOfAvailableSmartWidgets"));
            BindableLayout.SetItemTemplate(otherSmartWidgetsCollectionView, new DataTemplate(LoadOtherWidgetTemplate));
            otherFrame.Content = otherSmartWidgetsCollectionView;
            containerStack.Children.Add(otherFrame);

            // Unavailable widgets
            var unavailableHeaderStack = new StackLayout
            {
                Margin = new Thickness(0, 30, 0, 8),
                Style = FindStyle("VerticalSectionPaddedStackLayoutStyle")
            };
            unavailableHeaderStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("UnavailableWidgetsExist"));
            var unavailableTitleLabel = new Label
            {
                Text = (string)ProvideValue(new TranslateExtension { Text = "wgt_selected_smartwgt_unavailable_wgts" }),
                Style = FindStyle("SectionTitleStyle"),
                Margin = new Thickness(4, 0)
            };
            unavailableHeaderStack.Children.Add(unavailableTitleLabel);
            var unavailableReasonLabel = new Label
            {
                Text = (string)ProvideValue(new TranslateExtension { Text = "wgt_selected_smartwgt_unavailable_wgts_reason" }),
                Style = FindStyle("ListeItemHintLabelStyle")
            };
            unavailableHeaderStack.Children.Add(unavailableReasonLabel);
            containerStack.Children.Add(unavailableHeaderStack);

            var unavailableFrame = new Frame
            {
                Margin = new Thickness(0, 8, 0, 30),
                Padding = new Thickness(-16, 0, -16, -1),
                Style = FindStyle("BaseFrameStyle"),
                IsClippedToBounds = true
            };
            unavailableFrame.SetBinding(VisualElement.IsVisibleProperty, new Binding("UnavailableWidgetsExist"));

            unavailableSmartWidgets = new StackLayout
            {
                StyleId = "unavailableSmartWidgets",
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                Spacing = 0,
                VerticalOptions = LayoutOptions.Center
            };
            unavailableSmartWidgets.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("ListOfUnavailableSmartWidgets"));

            var emptyStack = new StackLayout
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Margin = new Thickness(14)
            };
            var emptyTitleLabel = new Label
            {
                Text = (string)ProvideValue(new TranslateExtension { Text = "wgt_selected_smartwgt_no_devices" }),
                Style = FindStyle("ListeItemHintLabelStyle"),
                HorizontalOptions = LayoutOptions.Fill,
                HorizontalTextAlignment = TextAlignment.Center
            };
            emptyStack.Children.Add(emptyTitleLabel);
            var emptyHintLabel = new Label
            {
                Text = (string)ProvideValue(new TranslateExtension { Text = "wgt_selected_smartwgt_no_devices_pair" }),
                Style = FindStyle("ListeItemHintLabelStyle"),
                HorizontalOptions = LayoutOptions.Fill,
                HorizontalTextAlignment = TextAlignment.Center
            };
            emptyStack.Children.Add(emptyHintLabel);
            var emptyView = new ContentView
            {
                Content = emptyStack
            };
            BindableLayout.SetEmptyView(unavailableSmartWidgets, emptyView);
            BindableLayout.SetItemTemplate(unavailableSmartWidgets, new DataTemplate(LoadUnavailableWidgetTemplate));
            unavailableFrame.Content = unavailableSmartWidgets;
            containerStack.Children.Add(unavailableFrame);

            mainStack.Children.Add(containerStack);
            scrollView.Content = mainStack;
            rootGrid.Children.Add(scrollView);

            var nameScope = new Xamarin.Forms.Internals.NameScope();
            Xamarin.Forms.Internals.NameScope.SetNameScope(this, nameScope);
            ((Xamarin.Forms.Internals.INameScope)nameScope).RegisterName("FavoritedevicesCollectionView", FavoritedevicesCollectionView);

            Content = rootGrid;
        }

        /// <summary>
        /// Resolves a style by key, checking page resources before application resources. The page
        /// only adds converters, so named styles come from the application dictionary.
        /// </summary>
        private Style FindStyle(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                // A resource found under this key that is not a Style makes this cast throw
                // InvalidCastException.
                return (Style)value;
            }
            return (Style)Application.Current.Resources[key];
        }

        /// <summary>
        /// Evaluates a markup extension outside a XAML parse, passing a null service provider, so
        /// only extensions that ignore the provider can be used here.
        /// </summary>
        private static object ProvideValue(IMarkupExtension extension, BindableProperty property = null)
        {
            // As XAML does, a value not of the property's type goes through the type's implicit
            // conversion (a translated string on a FormattedString property).
            var value = extension.ProvideValue(null);
            // The implicit operator is looked up only when there is a value, a target property,
            // and a type mismatch. For example, a string from TranslateExtension aimed at
            // MessageControl.TextProperty finds FormattedString's op_Implicit(string). Without a
            // property, or when the value already fits, the value is returned unchanged.
            var conversion = value == null || property == null || property.ReturnType.IsInstanceOfType(value)
                ? null : property.ReturnType.GetMethod("op_Implicit", new[] { value.GetType() });
            // When the target type declares no operator for the value's runtime type, the raw
            // value is returned and the caller's cast decides the outcome.
            return conversion == null ? value : conversion.Invoke(null, new[] { value });
        }

		public SmartWidgets ()
		{
			InitializeComponent ();
		}

		/// <summary>
		/// Uses the same lookup order as FindStyle but returns the untyped object, so the caller
		/// casts it to Style or IValueConverter.
		/// </summary>
		private object FindResource (string key)
		{
			if (Resources != null && Resources.TryGetValue (key, out var value))
				return value;
			return Application.Current.Resources[key];
		}

		/// <summary>
		/// Builds one row for an available widget. A tap on the add icon runs AddToFavouritesDevice
		/// on the view model and passes the row's item as the parameter.
		/// </summary>
		private object LoadOtherWidgetTemplate ()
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
			// The row is disabled while the item's IsDisabled is true; the inverse converter flips
			// the flag.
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
			addFavouriteImage.Source = (ImageSource)new ImageResolverExtension { Source = "add_favourite.svg" }.ProvideValue (null);
			addFavouriteImage.Style = (Style)FindResource ("ListItemArrowImageStyle");
			var addFavouriteTap = new TapGestureRecognizer ();
			// The binding source is the favourites layout rather than this row, so the path reads
			// the page-level BindingContext that the layout inherits. Binding to the row instead
			// would resolve the command against the item.
			addFavouriteTap.SetBinding (TapGestureRecognizer.CommandProperty,
				new Binding ("BindingContext.AddToFavouritesDevice", source: FavoritedevicesCollectionView));
			// The path "." passes the row's own data item, so the command knows which widget to
			// add.
			addFavouriteTap.SetBinding (TapGestureRecognizer.CommandParameterProperty, new Binding ("."));
			addFavouriteImage.GestureRecognizers.Add (addFavouriteTap);
			grid.Children.Add (addFavouriteImage);

			var deviceImage = new TintedImage ();
			Grid.SetColumn (deviceImage, 1);
			// ImageSource on the item is a string; the converter turns it into an image source for
			// the cached image control.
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
			// Each item carries its own SeparatorVisible flag, so the view model decides where
			// dividers appear.
			separator.SetBinding (VisualElement.IsVisibleProperty, new Binding ("SeparatorVisible"));
			separator.Style = (Style)FindResource ("SeparatorBoxViewStyle");
			rootLayout.Children.Add (separator);

			return rootLayout;
		}

        /// <summary>
        /// The page is passed as the only parent, so the template's resource and name lookups
        /// search the page before the application.
        /// </summary>
        private object LoadFavoriteWidgetTemplate() => new FavoriteWidgetTemplate { parentValues = new object[] { this } }.LoadDataTemplate();

        private object LoadUnavailableWidgetTemplate() => new UnavailableWidgetTemplate { parentValues = new object[] { this } }.LoadDataTemplate();

        private sealed partial class FavoriteWidgetTemplate {
            /// <summary>
            /// Parent objects searched in order by FindResource and FindReference; the first match
            /// wins.
            /// </summary>
            internal object[] parentValues;
            /// <summary>
            /// Builds one favourite row as a three-row grid. Row 0 shows a spacer above a separator
            /// while the item's IsBeingDraggedUp is true, row 1 holds the draggable item, and row 2
            /// shows a separator above a spacer while IsBeingDraggedOver is true. The visible gap
            /// previews where a dragged widget will land.
            /// </summary>
            internal object LoadDataTemplate() {
                var itemLayout = new StackLayout();
                // Each row gets its own name scope, so names inside one row never collide with
                // those of another row or of the page.
                global::Xamarin.Forms.Internals.NameScope.SetNameScope(itemLayout, new global::Xamarin.Forms.Internals.NameScope());
                itemLayout.Spacing = 0;
                itemLayout.Padding = new Thickness(0);

                // Resolves the favourites layout from the page's name scope; every command binding
                // below uses it as the source to reach the view model.
                var favoriteDevices = FindReference("FavoritedevicesCollectionView");

                // The drop target is the whole row, placeholders included. Leave, over and drop
                // events each pass the row's item, so the view model can tell which row the drag
                // is hovering on.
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

                // Only the middle frame starts a drag, and DragStarting passes the item being
                // dragged. No parameter is bound for DropCompleted, so the view model's
                // DragEndedCommand receives null.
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
                // The remove icon is paired with RemoveFromFavoritesCommand, which gets the row's
                // item as its parameter.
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

                // The drag handle is a fixed 18 by 18 icon in the last auto-width column, after
                // the star column that holds the title.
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

            /// <summary>
            /// Builds a 30-unit-tall empty frame whose background and border both use the page
            /// background colour and which has no shadow. It reads as a blank gap during a drag.
            /// </summary>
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

            /// <summary>
            /// Evaluates the image resolver with a null service provider, in the same way as the
            /// page's helpers.
            /// </summary>
            private static ImageSource ResolveImage(string source) {
                return (ImageSource)new ImageResolverExtension { Source = source }.ProvideValue(null);
            }

            /// <summary>
            /// Searches the parents' resource dictionaries and then the application's. It returns
            /// null when no dictionary has the key, so a missing style leaves the (Style) casts
            /// null.
            /// </summary>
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

            /// <summary>
            /// Returns the first non-null match among the parents' name scopes, or null when none
            /// is found or no parent has a scope.
            /// </summary>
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

        private sealed partial class UnavailableWidgetTemplate {
            internal object[] parentValues;
            /// <summary>
            /// Builds one row for an unavailable widget. It has the same frame, legend image, title
            /// and separator as the other rows but no tap or drag recognizers, so these rows are
            /// display-only. The first column shows a font glyph instead of an add or remove icon.
            /// </summary>
            internal object LoadDataTemplate() {
                Xamarin.Forms.StackLayout stackLayout = new Xamarin.Forms.StackLayout() {
                    Spacing = 0D,
                    Padding = new Xamarin.Forms.Thickness(0D),
                };
                Xamarin.Forms.Frame nameFrame = new Xamarin.Forms.Frame();
                nameFrame.Margin = new Xamarin.Forms.Thickness(21d, 5d);
                nameFrame.Style = (Xamarin.Forms.Style)FindResource("DraggableFrameDtyle");
                nameFrame.SetBinding(Xamarin.Forms.VisualElement.IsEnabledProperty, new Xamarin.Forms.Binding("IsDisabled",
                        converter: (Xamarin.Forms.IValueConverter)FindResource("InverseBoolConverter")));
                nameFrame.SetValue(Xamarin.Forms.Grid.RowProperty, 1);
                Xamarin.Forms.Grid grid = new Xamarin.Forms.Grid();
                grid.Margin = new Xamarin.Forms.Thickness(0);
                grid.ColumnDefinitions = new Xamarin.Forms.ColumnDefinitionCollection {
                    new Xamarin.Forms.ColumnDefinition { Width = Xamarin.Forms.GridLength.Auto },
                    new Xamarin.Forms.ColumnDefinition { Width = Xamarin.Forms.GridLength.Auto },
                    new Xamarin.Forms.ColumnDefinition { Width = Xamarin.Forms.GridLength.Star },
                };
                grid.ColumnSpacing = 12d;
                grid.Padding = new Xamarin.Forms.Thickness(0, 6);
                Xamarin.Forms.Image image = new Xamarin.Forms.Image();
                image.SetValue(Xamarin.Forms.Grid.ColumnProperty, 0);
                image.HeightRequest = 24d;
                image.WidthRequest = 24d;
                image.HorizontalOptions = Xamarin.Forms.LayoutOptions.Start;
                image.VerticalOptions = Xamarin.Forms.LayoutOptions.Center;
                Xamarin.Forms.FontImageSource fontImageSource = new Xamarin.Forms.FontImageSource();
                // The font family and glyph both come from resources by key; the casts to string
                // give null if a key is absent.
                fontImageSource.FontFamily = (string)FindResource("FontAwesomeFontFamily");
                fontImageSource.Glyph = (string)FindResource("AddGlyph");
                fontImageSource.Size = 24d;
                // The colour is a dynamic resource, so the glyph updates if the Gray3 entry is
                // replaced while the row is alive.
                fontImageSource.SetDynamicResource(Xamarin.Forms.FontImageSource.ColorProperty, "Gray3");
                image.Source = fontImageSource;
                grid.Children.Add(image);
                ZenriDex.Controls.TintedImage tintedImage = new ZenriDex.Controls.TintedImage();
                tintedImage.SetValue(Xamarin.Forms.Grid.ColumnProperty, 1);
                // This uses the same string-to-SVG conversion as the other two templates, so all
                // three sections show the same icon for a given item.
                tintedImage.SetBinding(FFImageLoading.Forms.CachedImage.SourceProperty, new Xamarin.Forms.Binding("ImageSource",
                        converter: (Xamarin.Forms.IValueConverter)FindResource("stringToSvgImageSourceConverter")));
                tintedImage.Style = (Xamarin.Forms.Style)FindResource("PrimaryColorListItemLegendImageStyle");
                grid.Children.Add(tintedImage);
                Xamarin.Forms.Label label = new Xamarin.Forms.Label();
                label.SetValue(Xamarin.Forms.Grid.ColumnProperty, 2);
                label.SetBinding(Xamarin.Forms.Label.TextProperty, new Xamarin.Forms.Binding("Title"));
                label.Style = (Xamarin.Forms.Style)FindResource("ListeItemHeaderLabelStyle");
                grid.Children.Add(label);
                nameFrame.Content = grid;
                stackLayout.Children.Add(nameFrame);
                Xamarin.Forms.BoxView separator = new Xamarin.Forms.BoxView();
                separator.SetBinding(Xamarin.Forms.VisualElement.IsVisibleProperty, new Xamarin.Forms.Binding("SeparatorVisible"));
                separator.Style = (Xamarin.Forms.Style)FindResource("SeparatorBoxViewStyle");
                stackLayout.Children.Add(separator);
                return stackLayout;
            }

            /// <summary>
            /// Uses the same lookup order as FavoriteWidgetTemplate.FindResource, but also
            /// tolerates a null parentValues array and a null application resource dictionary,
            /// returning null in those cases.
            /// </summary>
            private object FindResource(string key) {
                if (parentValues != null) {
                    foreach (object parent in parentValues) {
                        if (parent is Xamarin.Forms.VisualElement element && element.Resources != null
                            && element.Resources.TryGetValue(key, out object value)) {
                            return value;
                        }
                    }
                }
                if (Xamarin.Forms.Application.Current != null
                    && Xamarin.Forms.Application.Current.Resources != null
                    && Xamarin.Forms.Application.Current.Resources.TryGetValue(key, out object appValue)) {
                    return appValue;
                }
                return null;
            }
        }
    }
}
