/*
 * Backs the page where the user confirms Wi-Fi details while adding a Tuya device. It passes the
 * pairing inputs to its view model and tells the view model when the page appears or disappears.
 * On iOS it listens to keyboard show and hide events from a platform service while the page is
 * visible. On Android, focus changes on the SSID entry go to the same two handlers. A tap toggles
 * the password entry between masked and plain text.
 */
using System;
using ZenriDex.Helper;
using ZenriDex.PlatformInterfaces;
using ZenriDex.ViewModels.Devices.Pairing.UIModels;
using ZenriDex.ViewModels.Devices.Tuya;
using ZenriDex.Tuya;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Devices.Tuya
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddTuyaDeviceConfirmWifiDetailsPage : ContentPage
    {
        private bool keyboardIsVisible = false;
        IKeyboardManager keyboardService;

        public AddTuyaDeviceConfirmWifiDetailsPage(DevicePairingInstructionModel selectedDeviceModel = null, BLEScannedDevice bLEScannedDevice = null, bool isModalPage = false)
        {
            InitializeComponent();
            BindingContext = new AddTuyaDeviceConfirmWifiDetailsPageViewModel(selectedDeviceModel, bLEScannedDevice, isModalPage);

            if (Device.RuntimePlatform == Device.iOS)
            {
                // The service is fetched only on iOS. Every later use sits behind the same
                // platform check, so on other platforms it stays null and is never touched.
                keyboardService = DependencyService.Get<IKeyboardManager>();
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((AddTuyaDeviceConfirmWifiDetailsPageViewModel)BindingContext).OnViewModelActiveAsync(this, new EventArgs());
            if (Device.RuntimePlatform == Device.iOS)
            {
                // These handlers are attached here and detached in OnDisappearing, so they are
                // live only while the page is shown and do not pile up each time it reappears.
                keyboardService.KeyboardIsHidden += InputUnfocused;
                keyboardService.KeyboardIsShown += InputFocused;
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((AddTuyaDeviceConfirmWifiDetailsPageViewModel)BindingContext).OnViewModelInactiveAsync(this, new EventArgs());
            if (Device.RuntimePlatform == Device.iOS)
            {
                keyboardService.KeyboardIsHidden -= InputUnfocused;
                keyboardService.KeyboardIsShown -= InputFocused;
            }
        }
        private void ShowHideTapGestureRecognizer(object sender, EventArgs e)
        {
            // After each toggle the icon matches the new state: showpassword.svg once the text is
            // visible, hidepassword.svg once it is masked.
            if (txtWifiPassword.IsPassword)
            {
                txtWifiPassword.IsPassword = false;
                showHidePasswordIcon.Source = Helper.Helper.GetSvgImageSource("showpassword.svg");
            }
            else
            {
                txtWifiPassword.IsPassword = true;
                showHidePasswordIcon.Source = Helper.Helper.GetSvgImageSource("hidepassword.svg");
            }
        }
        private void InputFocused(object s, EventArgs e)
        {

        }
        private void InputUnfocused(object s, EventArgs e)
        {

        }
        private void txtWifiSSID_Focused(object sender, FocusEventArgs e)
        {
            if (Device.RuntimePlatform == Device.Android)
            {
                if (e.IsFocused)
                {
                    // Android has no keyboard service here, so entry focus stands in for the
                    // keyboard being shown or hidden.
                    InputFocused(null, null);
                }
                else
                {
                    InputUnfocused(null, null);
                }
            }
        }
    }
}
