/*
 * Runs the camera live view. On activation it fetches a stream URL for the device's cluster and
 * endpoint from IStreamService, stores it in StreamUrl and raises OnStreamUrlReceived so the page
 * can start the player. The player reports back through "Playing" and "Stopped" messages. Playing
 * shows a countdown and starts a one-second DeviceTimer that counts down from 60; at zero it hides
 * the player, shows a continue button and sends "Stop". Continuing resets the count and sends
 * "Play" with the same StreamUrl, and the next "Playing" message restarts the countdown.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using ZenriDex.Data.Stream;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using ZenriDex.PlatformInterfaces;
using Xamarin.Forms;

namespace ZenriDex.ViewModels
{
    public class CameraPageViewModel : ViewModelBase
    {
        #region Private variables

        private readonly ILogger logger;
        private readonly DeviceReportDatum cameraDevice;
        private string streamUrl;

        private INavigation navigation;
        private string clusterId;
        private string endpoint;

        private bool isActivityIndicatorRunning;
        /// <summary>
        /// Seconds of playback left. It starts at 60, drops by one per tick, and is reset only by
        /// the constructor and the continue button.
        /// </summary>
        private int playingTimeRemaining;

        private string cameraPlaybackTimeLeft;
        private readonly ICommand continueStreamButtonClickCommand;
        private bool continueStreamButtonVisible;
        private bool playerVisible;
        private bool countdownLabelVisible;

        private DeviceTimer deviceTimer;
        #endregion

        #region Events

        /// <summary>
        /// Invoked without a null check, so the page must attach a handler before activation. With
        /// none, StartStreaming throws after setting StreamUrl, and the catch reports it as a
        /// stream error.
        /// </summary>
        public event EventHandler OnStreamUrlReceived;

        #endregion

        #region Public variables

        public string StreamUrl
        {
            get => streamUrl;
            set => SetProperty(ref streamUrl, value);
        }

        private string title;
        public string Title
        {
            get => title;
            set => SetProperty(ref title, value);
        }


        public bool IsActivityIndicatorRunning
        {
            get => isActivityIndicatorRunning;
            set => SetProperty(ref isActivityIndicatorRunning, value);
        }


        public string CameraPlaybackTimeLeft
        {
            get => cameraPlaybackTimeLeft;
            set => SetProperty(ref cameraPlaybackTimeLeft, value);
        }

        public ICommand ContinueStreamButtonClickCommand => continueStreamButtonClickCommand;

        public bool ContinueStreamButtonVisible
        {
            get => continueStreamButtonVisible;
            set => SetProperty(ref continueStreamButtonVisible, value);
        }

        public bool PlayerVisible
        {
            get => playerVisible;
            set => SetProperty(ref playerVisible, value);
        }

        public bool CountdownLabelVisible
        {
            get => countdownLabelVisible;
            set => SetProperty(ref countdownLabelVisible, value);
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Starts with the player shown and the continue button and countdown hidden. The timer is
        /// built with a one-second interval but is not started until playback begins.
        /// </summary>
        public CameraPageViewModel(DeviceReportDatum device, INavigation nav, String clusterId, String endpoint)
        {
            cameraDevice = device;
            navigation = nav;
            logger = DependencyService.Get<ILogManager>().GetLog("/Users/developer/Documents/Development/DALROFEN/zenridex/ZalsaTor/ViewModels/CameraPageViewModel.cs");

            Title = Helper.Helper.GetLocalizedString("camera");
            this.clusterId = clusterId;
            this.endpoint = endpoint;

            continueStreamButtonClickCommand = new Command(OnContinueStreamButtonClick);
            ContinueStreamButtonVisible = false;
            PlayerVisible = true;
            CountdownLabelVisible = false;
            playingTimeRemaining = 60;
            deviceTimer = new DeviceTimer(OnPlayerTimerTick, TimeSpan.FromSeconds(1), true, false);
        }

        #endregion

        #region ViewModel functions

        /// <summary>
        /// StartStreaming runs on a worker task and is not awaited, so the subscriptions and base
        /// activation go ahead while the URL request is still pending.
        /// </summary>
        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            Task.Run(async () => await StartStreaming());
            MessagingCenter.Subscribe<Object>(this, "Playing", OnPlayingStarted);
            MessagingCenter.Subscribe<Object>(this, "Stopped", OnPlayingStopped);
            base.OnViewModelActiveAsync(sender, eventArgs);
        }

        public override void OnViewModelInactiveAsync(Page sender, System.EventArgs eventArgs)
        {
            MessagingCenter.Unsubscribe<Object>(this, "Playing");
            MessagingCenter.Unsubscribe<Object>(this, "Stopped");
            DependencyService.Get<IStreamService>().OnError -= OnStreamServiceError;
            deviceTimer.Stop();
            base.OnViewModelInactiveAsync(sender, eventArgs);
        }


        /// <summary>
        /// Shows the activity indicator, awaits the stream response and takes its data as the URL.
        /// Any failure, including a missing response, clears the indicator, is logged and shows a
        /// toast.
        /// </summary>
        public async Task StartStreaming()
        {
            IStreamService streamService = DependencyService.Get<IStreamService>();
            streamService.OnError -= OnStreamServiceError;
            streamService.OnError += OnStreamServiceError;

            try
            {
                IsActivityIndicatorRunning = true;
                StreamResponse streamResponse = await streamService.GetStreamResponse(cameraDevice.id, clusterId, endpoint);
                StreamUrl = streamResponse.data;
                OnStreamUrlReceived.Invoke(this, new EventArgs());
                IsActivityIndicatorRunning = false;
            }
            catch (Exception e)
            {
                logger.Error("Exception in " + ToString() + ": " + e.Message, LogsToWrite.CameraLogs, "StartStreaming");
                IsActivityIndicatorRunning = false;
                ShowToast(Helper.Helper.GetLocalizedString("camera_stream_error"), 3, Helper.Helper.GetLocalizedString("ok"));
            }
        }

        /// <summary>
        /// Errors reported by the service hide the helper busy indicator and show the same toast as
        /// a thrown failure.
        /// </summary>
        private void OnStreamServiceError(object sender, EventArgs eventArgs)
        {
            HideIndicator();
            ShowToast(Helper.Helper.GetLocalizedString("camera_stream_error"), 3, Helper.Helper.GetLocalizedString("ok"));
        }

        /// <summary>
        /// Shows the full remaining time at once, before the first tick. It starts the timer only
        /// if the timer is idle, so repeated "Playing" messages do not restart it.
        /// </summary>
        private void OnPlayingStarted(Object obj)
        {
            IsActivityIndicatorRunning = false;
            CameraPlaybackTimeLeft = String.Format(Helper.Helper.GetLocalizedString("player_timer_left"), playingTimeRemaining);
            ContinueStreamButtonVisible = false;
            CountdownLabelVisible = true;
            PlayerVisible = true;
            if (!deviceTimer.IsRunning)
            {
                deviceTimer.Start();
            }
        }

        /// <summary>
        /// Hides the player and countdown and offers the continue button instead.
        /// </summary>
        private void OnPlayingStopped(Object obj)
        {
            CameraPlaybackTimeLeft = String.Empty;
            ContinueStreamButtonVisible = true;
            CountdownLabelVisible = false;
            PlayerVisible = false;
            if (deviceTimer.IsRunning)
            {
                deviceTimer.Stop();
            }
        }

        /// <summary>
        /// Example: from 60, the first tick shows 59, and the tick from 2 to 1 uses the singular
        /// string. The tick to 0 stops the timer, swaps the player for the continue button and
        /// sends "Stop", then still writes the label for 0 while it is hidden.
        /// </summary>
        private void OnPlayerTimerTick()
        {
            playingTimeRemaining--;
            if (playingTimeRemaining == 0)
            {
                deviceTimer.Stop();
                ContinueStreamButtonVisible = true;
                CountdownLabelVisible = false;
                PlayerVisible = false;
                MessagingCenter.Send<Object>(this, "Stop");
            }

            if (playingTimeRemaining == 1)
            {
                CameraPlaybackTimeLeft = String.Format(Helper.Helper.GetLocalizedString("player_timer_left_one_sec"), playingTimeRemaining);
                return;
            }
            CameraPlaybackTimeLeft = String.Format(Helper.Helper.GetLocalizedString("player_timer_left"), playingTimeRemaining);
        }

        /// <summary>
        /// Resets the count to 60 and shows the indicator while the player reopens the same
        /// StreamUrl. The player and countdown return when OnPlayingStarted receives "Playing".
        /// </summary>
        private void OnContinueStreamButtonClick(Object obj)
        {
            playingTimeRemaining = 60;
            CameraPlaybackTimeLeft = String.Empty;
            ContinueStreamButtonVisible = false;
            IsActivityIndicatorRunning = true;
            MessagingCenter.Send<Object, String>(this, "Play", StreamUrl);
        }

        #endregion
    }
}
