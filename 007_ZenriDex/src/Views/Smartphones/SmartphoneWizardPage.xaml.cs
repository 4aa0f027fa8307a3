/*
 * Builds a smartphone-pairing page in code and binds its controls to a view model that is notified
 * each time the page appears. The name, location and pairing controls are disabled once the phone
 * is already paired.
 */
using ZenriDex.Controls;
using ZenriDex.Effects;
using ZenriDex.Helper;
using ZenriDex.ViewModels.Geofencing;
using Xamarin.Forms;

namespace ZenriDex.Views.Smartphones
{
    public partial class SmartphoneWizardPage : ContentPage
    {
        private CustomEntryView customEntryView;
        private DalrofenSwitch customSwitch;
        private StackLayout list;

        public SmartphoneWizardPage()
        {
            InitializeComponent();
            BindingContext = new SmartphoneWizardPageViewModel(Navigation);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((SmartphoneWizardPageViewModel)BindingContext).OnViewModelActive(this, System.EventArgs.Empty);
        }

        private void InitializeComponent()
        {
            Title = "Smartphone".Translate();

            Resources.Add("boolconverter", new InverseBoolConverter());
            Resources.Add("boolConvert", new InverseBoolConverter());

            var outerGrid = new Grid
            {
                RowDefinitions = (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("*,Auto")
            };

            var scrollView = new ScrollView
            {
                Style = (Style)GetStaticResource("ScrollViewStyle"),
                Margin = new Thickness(0),
                Padding = new Thickness(0)
            };

            var stackLayout = new StackLayout
            {
                Style = (Style)GetStaticResource("ContainerStackLayoutStyle"),
                Spacing = 10
            };

            #region already paired warning

            var phoneAlreadyPairedWarning = new MessageControl
            {
                Margin = new Thickness(0, 20, 0, 0),
                MessageStyle = MessageControl.MessageType.Standard,
                MessageLevel = MessageControl.MessageLevelEnum.Warning,
                Title = "pair_smartphone_warning_title".Translate(),
                Text = "pair_smartphone_warning_body".Translate(),
                Image = "hint.svg".ToImgSrc()
            };
            phoneAlreadyPairedWarning.SetBinding(VisualElement.IsVisibleProperty, "PhoneAlreadyPaired");
            stackLayout.Children.Add(phoneAlreadyPairedWarning);

            #endregion

            #region geofence support info

            var geofenceInfo = new MessageControl
            {
                Margin = new Thickness(8),
                MessageStyle = MessageControl.MessageType.Standard,
                MessageLevel = MessageControl.MessageLevelEnum.Info,
                Text =
                    "geofence_smartphone_info".Translate(),
                Image = "hint.svg".ToImgSrc()
            };
            geofenceInfo.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsGatewayGeofenceStatus", converter: (IValueConverter)Resources["boolConvert"]));
            stackLayout.Children.Add(geofenceInfo);

            #endregion

            #region wizard header

            var deviceIcon = new TintedImage
            {
                Margin = new Thickness(0),
                VerticalOptions = LayoutOptions.Center,
                Source = "di_phone.svg".ToImgSrc(),
                Style = (Style)GetStaticResource("MediumDeviceIconStyle")
            };
            deviceIcon.SetDynamicResource(TintedImage.TintColorProperty, "primary_color");

            var headerRow = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness(0, 20, 0, 0),
                Children =
                {
                    deviceIcon,
                    new Label
                    {
                        Text = "pair_smartphone_title".Translate(),
                        Margin = new Thickness(8, 0, 0, 0),
                        VerticalTextAlignment = (TextAlignment)new TextAlignmentConverter().ConvertFromInvariantString("Center"),
                        Style = (Style)GetStaticResource("TitleLeftAlignedLabelStyle")
                    }
                }
            };
            stackLayout.Children.Add(headerRow);

            var textLabel = new Label
            {
                Text = "pair_smartphone_help_text".Translate(),
                Style = (Style)GetStaticResource("ListeItemSubtextLabelStyle")
            };
            stackLayout.Children.Add(textLabel);

            #endregion

            #region smartphone name controls

            var nameSection = new StackLayout
            {
                Spacing = 16,
                Style = (Style)GetStaticResource("BaseStackLayoutStyle")
            };
            nameSection.SetBinding(VisualElement.IsEnabledProperty, new Binding("PhoneAlreadyPaired", converter: (IValueConverter)Resources["boolconverter"]));
            var smartphoneNameContainer = new StackLayout
            {
                Style = (Style)GetStaticResource("BaseStackLayoutStyle")
            };
            var nameInputStackLayout = new StackLayout
            {
                Style = (Style)GetStaticResource("BaseStackLayoutStyle")
            };

            var nameLabel = new Label
            {
                Margin = new Thickness(0, 0, 0, 8),
                Text = "edit_name".Translate(),
                Style = (Style)GetStaticResource("SemiBold16")
            };
            nameInputStackLayout.Children.Add(nameLabel);

            customEntryView = new CustomEntryView
            {
                Padding = new Thickness(0),
                Placeholder = "phone_name".Translate(),
                IsTextPredictionEnabled = false
            };
            customEntryView.SetBinding(CustomEntryView.CustomTextProperty, "PhoneName");
            customEntryView.SetBinding(CustomEntryView.EntryTextChangedProperty, "OnTextChanged");
            customEntryView.SetBinding(CustomEntryView.EntryFocussedProperty, "OnEntryFocussed");
            customEntryView.SetBinding(VisualElement.IsEnabledProperty, new Binding("PhoneAlreadyPaired", converter: (IValueConverter)Resources["boolconverter"]));
            nameInputStackLayout.Children.Add(customEntryView);

            smartphoneNameContainer.Children.Add(nameInputStackLayout);
            nameSection.Children.Add(smartphoneNameContainer);

            var phoneLocationTracking = new StackLayout
            {
                Style = (Style)GetStaticResource("BaseStackLayoutStyle")
            };

            var tapGestureRecognizer = new TapGestureRecognizer
            {
                NumberOfTapsRequired = 1
            };
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, "OnToggleClicked");
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
            phoneLocationTracking.GestureRecognizers.Add(tapGestureRecognizer);

            var titleLable = new Label
            {
                Margin = new Thickness(0, 0, 0, 8),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                Style = (Style)GetStaticResource("SemiBold16"),
                Text = Device.RuntimePlatform == Device.Android
                    ? "phone_location_tracking_title_with_beta".Translate()
                    : Device.RuntimePlatform == Device.iOS
                        ? "phone_location_tracking_title".Translate()
                        : null
            };
            phoneLocationTracking.Children.Add(titleLable);

            var locationTrackingContainer = new Xamarin.Forms.Frame
            {
                Style = (Style)GetStaticResource("ListItemContainerFrameStyle"),
                Margin = new Thickness(0)
            };
            locationTrackingContainer.SetDynamicResource(Xamarin.Forms.Frame.BorderColorProperty, "Gray3");

            #region is location tracking toggled

            var locationTrackingContent = new StackLayout();

            var locationTrackingLabel = new Label
            {
                Text = "phone_location_tracking".Translate(),
                Style = (Style)GetStaticResource("SemiBold16"),
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(locationTrackingLabel, 0);

            customSwitch = new DalrofenSwitch
            {
                HorizontalOptions = LayoutOptions.End,
                Style = (Style)GetStaticResource("BaseSwitchControlStyle")
            };
            customSwitch.SetBinding(Switch.IsToggledProperty, "IsTrackLocationOn");
            customSwitch.SetBinding(VisualElement.IsEnabledProperty, "IsGatewayGeofenceStatus");
            Grid.SetColumn(customSwitch, 1);

            var trackLocationRow = new Grid
            {
                Children =
                {
                    locationTrackingLabel,
                    customSwitch
                }
            };

            locationTrackingContainer.Content = trackLocationRow;
            
            locationTrackingContent.Children.Add(locationTrackingContainer);

            phoneLocationTracking.Children.Add(locationTrackingContent);
            nameSection.Children.Add(phoneLocationTracking);

            #endregion

            #region phone modes

            var modesTemplate = new DataTemplate(() =>
            {
                var labelName = new Label { HorizontalOptions = LayoutOptions.StartAndExpand };
                labelName.SetBinding(Xamarin.Forms.Label.TextProperty, "Name");

                var containerFrame = new Xamarin.Forms.Frame
                {
                    Style = (Style)GetStaticResource("ListItemContainerFrameStyle"),
                    Margin = new Thickness(0),
                    Content = labelName
                };

                return containerFrame;
            });

            list = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0
            };
            list.SetBinding(Xamarin.Forms.BindableLayout.ItemsSourceProperty, "Modes");
            BindableLayout.SetItemTemplate(list, modesTemplate);

            var phoneModeContainerFrame = new Xamarin.Forms.Frame
            {
                BorderColor = (Color)GetStaticResource("Gray3"),
                Style = (Style)GetStaticResource("ListItemContainerFrameStyle"),
                Margin = new Thickness(0),
                Content = list
            };
            phoneModeContainerFrame.SetBinding(VisualElement.OpacityProperty, "FrameOpacitiy");
            phoneModeContainerFrame.SetBinding(VisualElement.IsEnabledProperty, "IsGatewayGeofenceStatus");

            nameSection.Children.Add(phoneModeContainerFrame);

            var phoneModeDescription = new Label
            {
                Text = "phone_mode_description".Translate(),
                Style = (Style)GetStaticResource("ListeItemHintLabelStyle"),
            };
            nameSection.Children.Add(phoneModeDescription);
            #endregion

            stackLayout.Children.Add(nameSection);

            scrollView.Content = stackLayout;
            outerGrid.Children.Add(scrollView);

            #endregion

            #region bottom page actions

            var bottomActionLayout = new Grid
            {
                Style = (Style)GetStaticResource("BottomActionButtonContainer"),
                Effects = { new SafeAreaPaddingEffect() }
            };
            Grid.SetRow(bottomActionLayout, 1);
            var actionButton = new Button
            {
                Text = "pair_smartphone_title".Translate(),
                Style = (Style)GetStaticResource("PrimaryButtonStyle"),
                VerticalOptions = LayoutOptions.End
            };
            actionButton.SetBinding(Button.CommandProperty, "SaveCommand");
            actionButton.SetBinding(VisualElement.IsEnabledProperty, new Binding("PhoneAlreadyPaired", converter: (IValueConverter)Resources["boolconverter"]));
            bottomActionLayout.Children.Add(actionButton);
            outerGrid.Children.Add(bottomActionLayout);

            #endregion

            Content = outerGrid;
        }

        /// <summary>
        /// Page resources win over application-wide ones that share a key.
        /// </summary>
        private object GetStaticResource(string key)
        {
            return Resources.TryGetValue(key, out var value)
                ? value
                : Xamarin.Forms.Application.Current.Resources[key];
        }
    }
}
