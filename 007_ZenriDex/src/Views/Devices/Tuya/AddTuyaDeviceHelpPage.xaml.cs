/*
 * Code-behind that builds the page's view model from the pairing arguments and relays page
 * lifecycle to it. Appearing and each app resume mark the view model active, and disappearing
 * marks it inactive. The resume subscription exists only while the page is shown, so a hidden page
 * is not reactivated.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using ZenriDex.ViewModels.Devices.Tuya;

namespace ZenriDex.Views.Devices.Tuya
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddTuyaDeviceHelpPage : ContentPage
    {
        public AddTuyaDeviceHelpPage(
          string deviceName,
          string url,
          string pairingMode,
          string defaultSSIDPrefix,
          List<string> availablePairingModes,
          string token,
          string SSID,
          string Password
          )
        {
            InitializeComponent();
            // The third argument is always a new empty dictionary; every other constructor
            // argument is passed through unchanged.
            BindingContext = new AddTuyaDeviceHelpPageViewModel(deviceName, url, new Dictionary<string, string>(), pairingMode, defaultSSIDPrefix, availablePairingModes, token, SSID, Password);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            (((AddTuyaDeviceHelpPageViewModel)BindingContext)).OnViewModelActiveAsync(this, new EventArgs());
            (Application.Current as App).OnResumeHandler += Handle_OnResumeHandler;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            (((AddTuyaDeviceHelpPageViewModel)BindingContext)).OnViewModelInactiveAsync(this, new EventArgs());
            (Application.Current as App).OnResumeHandler -= Handle_OnResumeHandler;
        }

        private void Handle_OnResumeHandler(object sender, EventArgs e)
        {
            (((AddTuyaDeviceHelpPageViewModel)BindingContext)).OnViewModelActiveAsync(this, new EventArgs());
        }
    }
}
