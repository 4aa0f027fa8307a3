/*
 * Builds a Xamarin.Forms page in code for creating an offline door-lock password. Every displayed
 * value and action binds to the CreateOfflinePasswordPageViewModel that the constructor sets as
 * BindingContext. InitializeComponent puts a scrolling form above a bottom button row.
 * IsOneTimePassword switches between the one-time and time-limited sections, and
 * IsPasswordGenerated swaps the generate button for the done button and stops the date and time
 * labels from taking taps.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.Helper;
using ZenriDex.ViewModels.Devices.Tuya;

namespace ZenriDex.Views.Devices.Tuya
{
    public partial class CreateOfflinePasswordPage : ContentPage
    {
        /// <summary>
        /// Tappable labels for the start and end date and time of the validity period, assigned in
        /// InitializeComponent.
        /// </summary>
        private Label timerValidFromDateButton;
        private Label timerValidFromTimeButton;
        private Label timerValidToDateButton;
        private Label timerValidToTimeButton;

        public CreateOfflinePasswordPage(string deviceId, string endpointId, OfflinePasswordType passwordType)
        {
            InitializeComponent();
            BindingContext = new CreateOfflinePasswordPageViewModel(deviceId, endpointId, passwordType);
        }

        /// <summary>
        /// Notifies the view model each time the page appears, passing the page as sender.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((CreateOfflinePasswordPageViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        private void InitializeComponent()
        {
            IValueConverter inverseBooleanConverter = new InverseBoolConverter();

            SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);
            Resources.Add("inverseBooleanConverter", inverseBooleanConverter);

            var rootGrid = new Grid();
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var scrollView = new ScrollView();
            Grid.SetRow(scrollView, 0);

            var containerLayout = new StackLayout { VerticalOptions = LayoutOptions.FillAndExpand };
            containerLayout.Style = GetStyle("ContainerStackLayoutStyle");

            // Device title
            var titleLayout = new StackLayout();
            titleLayout.Style = GetStyle("TopPaddedStackLayoutStyle");
            titleLayout.Margin = new Thickness(0, 16, 0, 0);
            var deviceNameLabel = new Label();
            deviceNameLabel.SetBinding(Label.TextProperty, "DeviceName");
            deviceNameLabel.Style = GetStyle("TitleLeftAlignedLabelStyle");
            titleLayout.Children.Add(deviceNameLabel);
            containerLayout.Children.Add(titleLayout);

            // Password info message
            var infoFrame = new Frame();
            infoFrame.Style = GetStyle("InfoMessageContainerFrameStyle");
            infoFrame.Margin = new Thickness(0, 8);
            var infoLayout = new StackLayout();
            infoLayout.Style = GetStyle("BaseStackLayoutStyle");
            var infoLabel = new Label();
            infoLabel.SetBinding(Label.TextProperty, "PasswordInfoText");
            infoLabel.Style = GetStyle("InfoMessageTextLabelStyle");
            infoLayout.Children.Add(infoLabel);
            infoFrame.Content = infoLayout;
            containerLayout.Children.Add(infoFrame);

            // Generated passcode with copy action
            var passcodeFrame = new Frame();
            passcodeFrame.Style = GetStyle("ListItemContainerFrameStyleNoSideMargin");
            var passcodeGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                ColumnSpacing = 16d
            };
            passcodeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            passcodeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            passcodeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var addPasswordLabel = new Label();
            Grid.SetColumn(addPasswordLabel, 0);
            addPasswordLabel.SetBinding(Label.TextProperty, "AddPasswordText");
            addPasswordLabel.Style = GetStyle("ListeItemHeaderSmallerFontLabelStyle");
            passcodeGrid.Children.Add(addPasswordLabel);

            var passcodeLabel = new Label();
            Grid.SetColumn(passcodeLabel, 1);
            passcodeLabel.SetBinding(Label.TextProperty, "Passcode");
            passcodeLabel.Style = GetStyle("GatewayCodeBold");
            passcodeLabel.SetDynamicResource(Label.TextColorProperty, "main_app_color");
            passcodeLabel.HorizontalOptions = LayoutOptions.FillAndExpand;
            passcodeLabel.HorizontalTextAlignment = TextAlignment.Center;
            passcodeGrid.Children.Add(passcodeLabel);

            var copyLabel = new Label();
            Grid.SetColumn(copyLabel, 2);
            copyLabel.Text = Translate("tuya_door_lock_guest_password_copy_password");
            copyLabel.Style = GetStyle("CopyLabelKeyStyle");
            copyLabel.HorizontalOptions = LayoutOptions.Start;
            var copyTap = new TapGestureRecognizer();
            copyTap.SetBinding(TapGestureRecognizer.CommandProperty, "CopyPasswordCommand");
            copyLabel.GestureRecognizers.Add(copyTap);
            passcodeGrid.Children.Add(copyLabel);

            passcodeFrame.Content = passcodeGrid;
            containerLayout.Children.Add(passcodeFrame);

            // Name entry for a one-time password
            var oneTimeNameLayout = new StackLayout();
            oneTimeNameLayout.Style = GetStyle("TopPaddedStackLayoutStyle");
            oneTimeNameLayout.Margin = new Thickness(0, 8, 0, 8);
            oneTimeNameLayout.SetBinding(VisualElement.IsVisibleProperty, "IsOneTimePassword");
            oneTimeNameLayout.Children.Add(CreateNameEntryFrame("tuya_door_lock_create_one_time_password_name"));
            containerLayout.Children.Add(oneTimeNameLayout);

            // Name entry for a time-limited password
            var timeLimitedNameLayout = new StackLayout();
            timeLimitedNameLayout.Style = GetStyle("TopPaddedStackLayoutStyle");
            timeLimitedNameLayout.Margin = new Thickness(0, 8, 0, 8);
            timeLimitedNameLayout.SetBinding(VisualElement.IsVisibleProperty, "IsOneTimePassword", converter: inverseBooleanConverter);
            timeLimitedNameLayout.Children.Add(CreateNameEntryFrame("tuya_door_lock_create_time_limited_password_name"));
            containerLayout.Children.Add(timeLimitedNameLayout);

            // One-time password warning
            var warningFrame = new Frame();
            warningFrame.Style = GetStyle("InfoMessageContainerFrameStyle");
            warningFrame.Margin = new Thickness(0, 8);
            warningFrame.SetBinding(VisualElement.IsVisibleProperty, "IsOneTimePassword");
            var warningLayout = new StackLayout();
            warningLayout.Style = GetStyle("BaseStackLayoutStyle");
            var warningLabel = new Label();
            warningLabel.Text = Translate("tuya_door_lock_one_time_password_warning");
            warningLabel.Style = GetStyle("InfoMessageTextLabelStyle");
            warningLayout.Children.Add(warningLabel);
            warningFrame.Content = warningLayout;
            containerLayout.Children.Add(warningFrame);

            // Validity period
            var validityFrame = new Frame();
            validityFrame.Style = GetStyle("ListItemContainerFrameStyleNoSideMargin");
            validityFrame.SetBinding(VisualElement.IsVisibleProperty, "IsOneTimePassword", converter: inverseBooleanConverter);
            var validityLayout = new StackLayout();
            validityLayout.Style = GetStyle("BaseStackLayoutStyle");

            var validFromLayout = new StackLayout();
            validFromLayout.Style = GetStyle("BaseHorizontalStackLayoutStyle");
            var effectiveTimeLabel = new Label();
            effectiveTimeLabel.Text = Translate("tuya_door_lock_offline_passwords_effective_time");
            effectiveTimeLabel.Style = GetStyle("ListeItemHeaderSmallerFontLabelStyle");
            effectiveTimeLabel.LineBreakMode = LineBreakMode.TailTruncation;
            validFromLayout.Children.Add(effectiveTimeLabel);
            var validFromValuesLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.EndAndExpand
            };
            timerValidFromDateButton = CreateTimerLabel("ValidFrom", "{0:yyyy-MM-dd}", "ValidFromDateCommand");
            validFromValuesLayout.Children.Add(timerValidFromDateButton);
            timerValidFromTimeButton = CreateTimerLabel("ValidFromTimeText", null, "ValidFromTimeCommand");
            validFromValuesLayout.Children.Add(timerValidFromTimeButton);
            validFromLayout.Children.Add(validFromValuesLayout);
            validityLayout.Children.Add(validFromLayout);

            var separator = new BoxView();
            separator.Style = GetStyle("CardViewSeparatorStyle");
            validityLayout.Children.Add(separator);

            var validToLayout = new StackLayout();
            validToLayout.Style = GetStyle("BaseHorizontalStackLayoutStyle");
            var expirationTimeLabel = new Label();
            expirationTimeLabel.Text = Translate("tuya_door_lock_offline_passwords_expiration_time");
            expirationTimeLabel.Style = GetStyle("ListeItemHeaderSmallerFontLabelStyle");
            validToLayout.Children.Add(expirationTimeLabel);
            var validToValuesLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.EndAndExpand
            };
            timerValidToDateButton = CreateTimerLabel("ValidTo", "{0:yyyy-MM-dd}", "ValidToDateCommand");
            validToValuesLayout.Children.Add(timerValidToDateButton);
            timerValidToTimeButton = CreateTimerLabel("ValidToTimeText", null, "ValidToTimeCommand");
            validToValuesLayout.Children.Add(timerValidToTimeButton);
            validToLayout.Children.Add(validToValuesLayout);
            validityLayout.Children.Add(validToLayout);

            validityFrame.Content = validityLayout;
            containerLayout.Children.Add(validityFrame);

            scrollView.Content = containerLayout;
            rootGrid.Children.Add(scrollView);

            // Bottom actions
            var buttonGrid = new Grid();
            Grid.SetRow(buttonGrid, 1);
            buttonGrid.Style = GetStyle("BottomActionButtonContainer");

            var saveButton = new Button();
            saveButton.Style = GetStyle("PrimaryButtonStyle");
            saveButton.SetBinding(Button.CommandProperty, "OnSavePasswordCommand");
            saveButton.HorizontalOptions = LayoutOptions.FillAndExpand;
            saveButton.Text = Translate("done");
            saveButton.SetBinding(VisualElement.IsVisibleProperty, "IsPasswordGenerated");
            buttonGrid.Children.Add(saveButton);

            var generateButton = new Button();
            generateButton.Style = GetStyle("PrimaryButtonStyle");
            generateButton.SetBinding(Button.CommandProperty, "OnGeneratePasswordCommand");
            generateButton.HorizontalOptions = LayoutOptions.FillAndExpand;
            generateButton.Text = Translate("tuya_door_lock_offline_password_get_code");
            generateButton.SetBinding(VisualElement.IsEnabledProperty, "IsValid");
            generateButton.SetBinding(VisualElement.IsVisibleProperty, "IsPasswordGenerated", converter: inverseBooleanConverter);
            buttonGrid.Children.Add(generateButton);

            rootGrid.Children.Add(buttonGrid);

            Content = rootGrid;
        }

        private Frame CreateNameEntryFrame(string placeholderKey)
        {
            var entryFrame = new Frame();
            entryFrame.Style = GetStyle("EntryContainerFrameStyle");

            var nameEntry = new Entry();
            nameEntry.Placeholder = Translate(placeholderKey);
            nameEntry.SetBinding(Entry.TextProperty, "Name", BindingMode.TwoWay);
            nameEntry.Style = GetStyle("BaseEntryStyle");
            var lengthValidator = new EntryLengthValidatorBehavior();
            // The limit comes from the app config key as a string.
            lengthValidator.MaxLength = (string)ProvideMarkupValue(new AppconfigExtension { Text = "rule_name_character_limit" });
            nameEntry.Behaviors.Add(lengthValidator);

            entryFrame.Content = nameEntry;
            return entryFrame;
        }

        private Label CreateTimerLabel(string textPath, string stringFormat, string commandPath)
        {
            var label = new Label();
            // Time labels pass a null format because they bind to ready-made text; date labels
            // format as yyyy-MM-dd.
            label.SetBinding(Label.TextProperty, textPath, stringFormat: stringFormat);
            label.Style = GetStyle("CaptionValueLabelStyle");
            label.TextColor = (Color)ProvideMarkupValue(new AppcolorExtension { ColorName = "main_app_color" });
            label.SetBinding(VisualElement.InputTransparentProperty, "IsPasswordGenerated");

            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, commandPath);
            label.GestureRecognizers.Add(tap);
            return label;
        }

        private Style GetStyle(string key)
        {
            // Page resources are checked first, then application resources; the application
            // indexer throws if neither has the key.
            if (Resources.TryGetValue(key, out var value))
                return (Style)value;
            return (Style)Application.Current.Resources[key];
        }

        private static string Translate(string key)
        {
            return (string)ProvideMarkupValue(new TranslateExtension { Text = key });
        }

        private static object ProvideMarkupValue(IMarkupExtension extension)
        {
            // Lets markup extensions be used outside XAML, with no service provider.
            return extension.ProvideValue(null);
        }
    }
}
