/*
 * The page of an IR remote: the air-conditioner (F204), fan (F205) or TV (F201) remote of a remote device, or,
 * while a remote is set up on its hub, the remote of the chosen category tried with one remote index after another
 * (IRRemoteControlBasePageViewModel), whose saving leads on to the success page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.Data.Device;
using ZenriDex.ViewModels.Devices.Tuya.IR;

namespace ZenriDex.Views.Devices.Tuya.IR
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IRRemoteControlBasePage : ContentPage
    {
        private static readonly string[] RemoteClusters = { "F204", "F205", "F201" };

        private readonly IRRemoteControlBasePageViewModel viewModel;
        private readonly ACRemoteControlViewModel acRemote;

        /// <summary>
        /// The remote of a remote device, on the cluster given.
        /// </summary>
        public IRRemoteControlBasePage(string deviceId, string endpoint, string clusterId, bool testRemoteControl, string title)
        {
            InitializeComponent();
            Title = title;
            viewModel = new IRRemoteControlBasePageViewModel(Navigation, testRemoteControl);
            BindingContext = viewModel;
            acRemote = ShowRemote(deviceId, endpoint, clusterId, null) as ACRemoteControlViewModel;
        }

        /// <summary>
        /// The remote of a remote device, on the first remote cluster of its endpoint.
        /// </summary>
        public IRRemoteControlBasePage(string deviceId, string endpoint, bool testRemoteControl)
            : this(deviceId, endpoint, RemoteCluster(deviceId, endpoint), testRemoteControl, DependencyService.Get<IDeviceService>().GetDevice(deviceId)?.name)
        {
        }

        /// <summary>
        /// Setting up a remote of the category on the hub: its keys are sent through the hub with the remote index being
        /// tried; only the air conditioner's remote can be tried (ITestableRemote).
        /// </summary>
        public IRRemoteControlBasePage(string deviceId, string endpoint, string categoryId, string brandId, string brandName, List<string> remoteIndexes)
        {
            InitializeComponent();
            Title = brandName;
            viewModel = new IRRemoteControlBasePageViewModel(Navigation, true, deviceId, endpoint, categoryId, brandId, brandName, remoteIndexes);
            viewModel.OnSetupContinued += (sender, e) => Device.BeginInvokeOnMainThread(() => Navigation.PushAsync(new SuccessPage()));
            BindingContext = viewModel;
            if (categoryId == SelectCategoryPage.AirConditionerCategory)
            {
                acRemote = (ACRemoteControlViewModel)ShowRemote(deviceId, endpoint, "F204", remoteIndexes);
                viewModel.SetRemoteControl(acRemote);
            }
            nextRemoteButton.IsVisible = viewModel.TestableRemote != null;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            viewModel.OnViewModelActiveAsync(this, EventArgs.Empty);
            // The air conditioner's remote follows the reports of its device.
            acRemote?.OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            viewModel.OnViewModelInactiveAsync(this, EventArgs.Empty);
            acRemote?.OnViewModelInactiveAsync(this, EventArgs.Empty);
        }

        /// <summary>
        /// A round key showing a glyph; a tap runs the named command of the remote's view model with the parameter.
        /// </summary>
        internal static View Key(string glyph, string command, object parameter)
        {
            var label = new Label { Text = glyph };
            label.SetDynamicResource(StyleProperty, "RemoteControlButtonLabel");
            var key = new Frame { Content = label };
            key.SetDynamicResource(StyleProperty, "RemoteControlButton");
            var tap = new TapGestureRecognizer { CommandParameter = parameter };
            tap.SetBinding(TapGestureRecognizer.CommandProperty, command);
            key.GestureRecognizers.Add(tap);
            return key;
        }

        private static string RemoteCluster(string deviceId, string endpoint)
        {
            var device = DependencyService.Get<IDeviceService>().GetDevice(deviceId);
            return RemoteClusters.FirstOrDefault(cluster => Helper.Helper.TryGetIncap(device, deviceId, endpoint, cluster) != null);
        }

        /// <summary>
        /// Shows the remote of the cluster and returns its view model (the TV remote has none).
        /// </summary>
        private object ShowRemote(string deviceId, string endpoint, string clusterId, List<string> remoteIndexes)
        {
            switch (clusterId)
            {
                case "F204":
                    var ac = new ACRemoteControlViewModel(deviceId, endpoint, clusterId, remoteIndexes);
                    remoteView.Content = new ACRemoteControlTesting { BindingContext = ac };
                    return ac;
                case "F205":
                    var fanRemote = new FanRemoteControlViewModel(deviceId, endpoint, clusterId);
                    // Power, speed and swing.
                    remoteView.Content = new StackLayout
                    {
                        Orientation = StackOrientation.Horizontal,
                        HorizontalOptions = LayoutOptions.Center,
                        Padding = 20,
                        Spacing = 20,
                        BindingContext = fanRemote,
                        Children = { Key("\uf011", nameof(FanRemoteControlViewModel.TapCommand), "01"), Key("\uf863", nameof(FanRemoteControlViewModel.TapCommand), "02"), Key("\uf2f1", nameof(FanRemoteControlViewModel.TapCommand), "03") }
                    };
                    return fanRemote;
                case "F201":
                    remoteView.Content = new TVRemoteControl();
                    return null;
                default:
                    return null;
            }
        }
    }
}
