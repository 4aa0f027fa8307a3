/*
 * Shows a popup that streams a doorbell camera playback URL. The constructor builds a view model
 * from its arguments and sets it as the binding context, and that view model handles the page's
 * state and commands.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Devices.Tuya
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TuyaDoorBellCameraStreamingPage : PopupPage
    {
        private TuyaDoorBellCameraStreamingPageViewModel _viewModel;
        public TuyaDoorBellCameraStreamingPage(string playbackUrl, DateTime startDate, DateTime endDate, Action<TuyaDoorBellCameraStreamingPage> onPlaybackEndedCallback, object deviceDetailsPage)
        {
            //This PopupPage will attept to close when you click outside its configured bounds.
            CloseWhenBackgroundIsClicked = true;

            InitializeComponent();

            // The direct cast throws InvalidCastException when deviceDetailsPage is not a
            // TuyaDoorBellDetailsPage, while null passes through.
            _viewModel = new TuyaDoorBellCameraStreamingPageViewModel(this, playbackUrl, startDate, endDate, onPlaybackEndedCallback, (TuyaDoorBellDetailsPage)deviceDetailsPage);
            
            BindingContext = _viewModel;
        }

        protected override void OnDisappearing()
        {
            // Runs the close command with no parameter each time the page disappears.
            _viewModel.CloseCommand.Execute(null);
        }
    }
}
