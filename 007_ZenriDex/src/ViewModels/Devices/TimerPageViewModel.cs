/*
 * View model of a device's timer page (delayed switch-off or switch-on). The duration is picked
 * with the page's hidden 24-hour picker, the switch chooses the state at the end, and the toolbar
 * starts the timer through IDeviceService.SendExtendedDelayedActionRequest or stops it (a delay of
 * zero). While it runs the page counts the remaining time down.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using ZenriDex.Controls;
using ZenriDex.Data.Device;
using ZenriDex.Data.Gateway;
using ZenriDex.Helper;

namespace ZenriDex.ViewModels.Devices
{
    public class TimerPageViewModel : ViewModelBase
    {
        /// <summary>
        /// The timeout is passed unchanged as the last argument of each delayed-action request.
        /// </summary>
        private const int RequestTimeout = 10000;

        private readonly string deviceId;
        private readonly string endpoint;
        private readonly string clusterId;
        private readonly TimePicker24Hours timePicker;
        private readonly IDeviceService deviceService;
        private readonly IGatewayService gatewayService;
        /// <summary>
        /// countdown ticks each second to redraw the remaining time. endTime is the local clock
        /// time at which the delay ends, so the remaining time can be recomputed after the page
        /// comes back.
        /// </summary>
        private DeviceTimer countdown;
        private DateTime endTime;

        public TimerPageViewModel(string deviceId, TimePicker24Hours timePicker, string endpoint, string clusterId)
        {
            this.deviceId = deviceId;
            this.timePicker = timePicker;
            this.endpoint = endpoint;
            this.clusterId = clusterId;
            deviceService = DependencyService.Get<IDeviceService>();
            gatewayService = DependencyService.Get<IGatewayService>();

            // The picker itself is hidden; focusing it opens it.
            OnTimerButtonClickCommand = new Command(() => timePicker.Focus());
            OnToolBarButtonClickCommand = new Command(async () => await OnToolBarButtonClick());
            // Ten minutes is the default duration. Setting Time also fills TimerButtonText, and
            // ShowState then fills the toolbar and end-message texts.
            Time = TimeSpan.FromMinutes(10);
            SwitchToggled = false;
            ShowState();
        }

        public ICommand OnTimerButtonClickCommand { get; }

        public ICommand OnToolBarButtonClickCommand { get; }

        private TimeSpan time;
        /// <summary>
        /// The chosen duration (hours and minutes).
        /// </summary>
        public TimeSpan Time
        {
            get => time;
            set
            {
                SetProperty(ref time, value);
                TimerButtonText = Helper.Helper.TimerDisplayConverter(value);
            }
        }

        private string timerButtonText;
        public string TimerButtonText
        {
            get => timerButtonText;
            set => SetProperty(ref timerButtonText, value);
        }

        private bool switchToggled;
        /// <summary>
        /// On: the device switches on when the time is up; off: it switches off.
        /// </summary>
        public bool SwitchToggled
        {
            get => switchToggled;
            set
            {
                SetProperty(ref switchToggled, value);
                // The end message names the state chosen by the switch, so it is rebuilt on every
                // switch change.
                ShowState();
            }
        }

        private string timeEndMessage;
        public string TimeEndMessage
        {
            get => timeEndMessage;
            set => SetProperty(ref timeEndMessage, value);
        }

        private bool timerRunning;
        public bool TimerRunning
        {
            get => timerRunning;
            set
            {
                SetProperty(ref timerRunning, value);
                // While the timer runs, the duration label hides and the toolbar text turns to
                // stop.
                DurationLabelVisibility = !value;
                ShowState();
            }
        }

        private bool durationLabelVisibility = true;
        public bool DurationLabelVisibility
        {
            get => durationLabelVisibility;
            set => SetProperty(ref durationLabelVisibility, value);
        }

        private string timerValue;
        public string TimerValue
        {
            get => timerValue;
            set => SetProperty(ref timerValue, value);
        }

        private string toolBarItemText;
        public string ToolBarItemText
        {
            get => toolBarItemText;
            set => SetProperty(ref toolBarItemText, value);
        }

        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            // The countdown stops while the page is hidden. endTime is kept, so reactivation
            // resumes from the real remaining time.
            countdown?.Stop();
            base.OnViewModelInactiveAsync(sender, eventArgs);
        }

        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            if (TimerRunning)
            {
                countdown?.Start();
            }
        }

        private void ShowState()
        {
            ToolBarItemText = Helper.Helper.GetLocalizedString(TimerRunning ? "stop" : "start");
            // Example: with the switch on and the timer running the key is
            // timer_stop_message_on_started; with the switch off and the timer idle it is
            // timer_stop_message_off.
            string key = SwitchToggled ? "timer_stop_message_on" : "timer_stop_message_off";
            TimeEndMessage = Helper.Helper.GetLocalizedString(TimerRunning ? key + "_started" : key);
        }

        /// <summary>
        /// Starts the timer with the chosen duration, or stops the running one.
        /// </summary>
        private async Task OnToolBarButtonClick()
        {
            bool start = !TimerRunning;
            // Stopping sends a delay of 0. Starting sends the duration in milliseconds; for
            // example, 10 minutes gives 600000. A zero duration sends nothing.
            int delayed = start ? (int)Time.TotalMilliseconds : 0;
            if (start && delayed <= 0)
            {
                return;
            }
            DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
            try
            {
                // The switch decides the state at the end: "01" asks for on and "00" for off.
                await deviceService.SendExtendedDelayedActionRequest(Constants.ExtendDelayedAction, clusterId, SwitchToggled ? "01" : "00", delayed,
                    deviceId, endpoint, gatewayService.GetSelectedGateway()?.gatewayId, RequestTimeout);
                if (start)
                {
                    // The countdown is set up only after the request returns without throwing. The
                    // old DeviceTimer is stopped first, so two never tick together.
                    endTime = DateTime.Now.AddMilliseconds(delayed);
                    countdown?.Stop();
                    countdown = new DeviceTimer(OnTick, TimeSpan.FromSeconds(1), true, true);
                    // One tick right away shows the remaining time without waiting a second.
                    OnTick();
                }
                else
                {
                    countdown?.Stop();
                }
                // TimerRunning changes only on success, so a failed request leaves the page in its
                // former state.
                TimerRunning = start;
            }
            catch (Exception e)
            {
                // The failure is logged and a toast is shown; the finally block hides the
                // indicator in every case.
                Helper.Helper.Error($"Timer request failed: {e.Message}", PlatformInterfaces.LogsToWrite.ViewmodeLogs);
                ShowToast(Helper.Helper.GetLocalizedString("on_service_error"), Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("toast_button_ok"));
            }
            finally
            {
                HideIndicator();
            }
        }

        private void OnTick()
        {
            // remaining is taken when the tick fires; the bound properties are then set on the
            // main thread.
            var remaining = endTime - DateTime.Now;
            Device.BeginInvokeOnMainThread(() =>
            {
                // Once the end time has passed, the countdown stops, the page returns to idle and
                // the remaining time is cleared.
                if (remaining <= TimeSpan.Zero)
                {
                    countdown?.Stop();
                    TimerRunning = false;
                    TimerValue = string.Empty;
                    return;
                }
                TimerValue = Helper.Helper.GetTimeIntervalInShortString(remaining);
            });
        }
    }
}
