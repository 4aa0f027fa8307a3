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
        private StackLayout FavoritedevicesCollectionView;
        private StackLayout otherSmartWidgetsCollectionView;
        private StackLayout unavailableSmartWidgets;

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
            noDevicesMessage.Text = (FormattedString)ProvideValue(new TranslateExtension { Text = "wgt_selected_smartwgt_no_devices_pair" });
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
            emptyFavoritesMessage.Text = (FormattedString)ProvideValue(new TranslateExtension { Text = "wgt_selected_smartwgt_empty_message" });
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

            Content = rootGrid;
        }

        private Style FindStyle(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return (Style)value;
            }
            return (Style)Application.Current.Resources[key];
        }

        private static object ProvideValue(IMarkupExtension extension)
        {
            return extension.ProvideValue(null);
        }
    }
}
