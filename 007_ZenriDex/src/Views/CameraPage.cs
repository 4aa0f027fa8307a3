/*
 * The camera live view that CameraPageViewModel runs: the VLC player with the playback countdown,
 * a spinner while the stream is fetched and the button that continues a stream stopped after its
 * minute. The stream URL the view model receives is handed to the player with a "Play" message.
 */
using System;
using ZenriDex.Controls;
using ZenriDex.Models.Responses;
using ZenriDex.ViewModels;
using Xamarin.Forms;

namespace ZenriDex.Views
{
    public class CameraPage : ContentPage
    {
        /// <summary>
        /// Kept in a field so that the event handler and both lifecycle overrides reach the same
        /// instance that is the binding context.
        /// </summary>
        private readonly CameraPageViewModel viewModel;

        public CameraPage(DeviceReportDatum device, string clusterId, string endpoint)
        {
            viewModel = new CameraPageViewModel(device, Navigation, clusterId, endpoint);
            // The URL is read from viewModel.StreamUrl when the message is sent, not taken from
            // the event arguments. The send is posted to the main thread, so the player gets
            // "Play" on the UI thread whichever thread raised the event.
            viewModel.OnStreamUrlReceived += (s, e) => Device.BeginInvokeOnMainThread(() => MessagingCenter.Send<object, string>(this, "Play", viewModel.StreamUrl));
            BindingContext = viewModel;
            // Bound rather than set once, so the title follows later changes to the view model's
            // Title.
            this.SetBinding(TitleProperty, nameof(CameraPageViewModel.Title));

            var player = new VlcPlayerView { HeightRequest = 250 };
            player.SetDynamicResource(BackgroundColorProperty, "VideoBackground");
            player.SetBinding(IsVisibleProperty, nameof(CameraPageViewModel.PlayerVisible));

            var spinner = new ActivityIndicator();
            spinner.SetBinding(ActivityIndicator.IsRunningProperty, nameof(CameraPageViewModel.IsActivityIndicatorRunning));
            // The spinner is tied to one flag for both running and visibility, so it takes no
            // space while idle.
            spinner.SetBinding(IsVisibleProperty, nameof(CameraPageViewModel.IsActivityIndicatorRunning));

            var countdown = new Label { HorizontalOptions = LayoutOptions.Center };
            countdown.SetBinding(Label.TextProperty, nameof(CameraPageViewModel.CameraPlaybackTimeLeft));
            countdown.SetBinding(IsVisibleProperty, nameof(CameraPageViewModel.CountdownLabelVisible));

            var continueButton = new Button { Text = Helper.Helper.GetLocalizedString("camera_button_continue_stream") };
            continueButton.SetBinding(Button.CommandProperty, nameof(CameraPageViewModel.ContinueStreamButtonClickCommand));
            continueButton.SetBinding(IsVisibleProperty, nameof(CameraPageViewModel.ContinueStreamButtonVisible));

            // Children stack top to bottom: spinner, player, countdown, then the continue button.
            Content = new StackLayout { VerticalOptions = LayoutOptions.Center, Children = { spinner, player, countdown, continueButton } };
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            viewModel.OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // "Stop" is sent on every disappearance, including when another page covers this one.
            // OnAppearing sends no "Play", so playback restarts only when the view model raises
            // OnStreamUrlReceived again.
            MessagingCenter.Send<object>(this, "Stop");
            viewModel.OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
