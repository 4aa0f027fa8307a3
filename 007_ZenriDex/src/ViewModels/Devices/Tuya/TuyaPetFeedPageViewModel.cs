/*
 * Shows a pet feeder's feed portion and the food amount it gives, lets the user pick a new portion
 * from a bottom-sheet slider, and writes that portion to the device. The portion and the
 * per-portion serving size are read from attributes "0000" and "0001" of the incap passed to the
 * constructor, and every change to FeedPortion recomputes FeedAmount from them. While the page is
 * active, device-changed messages for this device id re-run SetUI, which rereads that same incap
 * object rather than the datum carried by the message.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using ZenriDex.Controls.BottomSheetControl;
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views;
using ZenriDex.Data.Device;
using ZenriDex.Helper;
using static ZenriDex.Helper.Constants;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;
using ZenriDex.PlatformInterfaces;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Devices.Tuya
{
    public class TuyaPetFeedPageViewModel : ViewModelBase
    {
        private string deviceId;

        private string endpoint;

        private Incap incap;

        private IDeviceService deviceService;

        private int feedPortion;

        private string feedAmount;

        public TuyaPetFeedPageViewModel(string deviceId, string endpoint, Incap incap)
        {
            this.deviceId = deviceId;
            this.endpoint = endpoint;
            this.incap = incap;
            this.deviceService = DependencyService.Get<IDeviceService>();
            FeedPortionCommand = new Command(OnFeedPortionClicked);
            FeedCommand = new Command(OnFeedClicked);
            // Fills FeedPortion and FeedAmount from the incap before any device report arrives.
            SetUI();
        }

        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            // The handler is registered only while the page is active and is removed in
            // OnViewModelInactiveAsync, so reports sent to an inactive page are not handled.
            MessagingCenter.Subscribe<object, Tuple<DeviceReportDatum, string, string>>(this, Constants.Messages.DEVICE_CHANGED, OnDeviceChanged);
        }

        private void OnDeviceChanged(object arg1, Tuple<DeviceReportDatum, string, string> deviceData)
        {
            DeviceReportDatum dataDevice = deviceData.Item1;
            if (dataDevice != null && dataDevice.id == deviceId)
            {
                //Update UI for every new device report
                SetUI();
            }
        }

        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactiveAsync(sender, eventArgs);
            MessagingCenter.Unsubscribe<object, Tuple<DeviceReportDatum, string, string>>(this, Constants.Messages.DEVICE_CHANGED);
        }

        public ICommand FeedPortionCommand { get; }

        public ICommand FeedCommand { get; }

        public string FeedAmountCaption
        {
            get
            {
                return Helper.Helper.GetLocalizedString("pet_feeder_feed_amount") + " :";
            }
        }

        public int FeedPortion
        {
            get { return feedPortion; }
            set
            {
                // Only a real change stores the value and recomputes FeedAmount; assigning the
                // same value does nothing, which is why SetUI recomputes the amount itself
                // afterwards.
                if (feedPortion != value)
                {
                    SetProperty(ref feedPortion, value);
                    FeedAmount = CalculateFoodAmount();
                }
            }
        }

        public string FeedAmount
        {
            get { return feedAmount; }
            set
            {
                SetProperty(ref feedAmount, value);
            }
        }

        private void SetUI()
        {
            if (Helper.Helper.DoesAttributeExists(incap, "0000"))
            {
                var portion = Helper.Helper.TryGetAttribute<int?>(incap, "0000");
                // A missing, null or negative portion keeps the current FeedPortion, which is zero
                // before any valid value.
                if (portion != null && portion.Value >= 0)
                {
                    FeedPortion = portion.Value;
                }
            }

            // Runs even when the portion did not change or was absent, for example on the first
            // call with a portion of zero, so FeedAmount is always set.
            FeedAmount = CalculateFoodAmount();
        }

        private string CalculateFoodAmount()
        {
            // Returns an empty string when the serving-size attribute is absent or null; otherwise
            // it returns portion times serving size in grams. For example, portion 3 and serving
            // size 10 give "30 g", and portion 0 gives "0 g".
            string amount = string.Empty;
            if (Helper.Helper.DoesAttributeExists(incap, "0001"))
            {
                var servingSize = Helper.Helper.TryGetAttribute<int?>(incap, "0001");
                if (servingSize != null && FeedPortion >= 0)
                {
                    amount = string.Format("{0} {1}", FeedPortion * servingSize, "g");
                }
            }

            return amount;
        }

        private async void OnFeedPortionClicked(object obj)
        {
            var sliderValues = Helper.Helper.SetFeedPortionPicker();
            string titleText = Helper.Helper.GetLocalizedString("pet_feeder_scheduler_select_feed_portion");
            // The current portion is the slider's starting value; the result is cast with as, so a
            // result that is not a string becomes null.
            var t = await BottomSheetControl.DisplayBottomSheet(new ValueSliderPresenter(titleText, sliderValues, FeedPortion.ToString(), string.Empty, false)) as string;

            // Null, empty or non-numeric selections leave FeedPortion unchanged; a parsed value
            // goes through the setter, which also updates FeedAmount.
            if (t != null && !string.IsNullOrEmpty(t) && int.TryParse(t, out int feedPortion))
            {
                FeedPortion = feedPortion;
            }
        }

        private async void OnFeedClicked(object obj)
        {
            if (FeedPortion > 0)
            {
                try
                {
                    DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));

                    // The write is awaited, so an exception thrown inside it reaches the catch
                    // below, which logs it and hides the indicator; on success the indicator is
                    // hidden inside the task.
                    await Task.Run(async () =>
                    {
                        List<Value> values = new List<Value>();
                        // Sends the portion as attribute "0000", passed to GetHexFromInt with a
                        // length argument of 4, to cluster "FF96" on the stored endpoint.
                        Value value = new Value
                        {
                            id = "0000",
                            value = Helper.Helper.GetHexFromInt(FeedPortion, 4)
                        };

                        values.Add(value);

                        await deviceService.WriteAttributes(deviceId, endpoint, "FF96", values);
                        HideIndicator();
                    });
                }
                catch (Exception ex)
                {
                    DependencyService.Get<ILogManager>().GetLog().Error("Exception: " + ex.Message, PlatformInterfaces.LogsToWrite.ViewmodeLogs, "OnFeedClicked");
                    HideIndicator();
                }
            }
            else
            {
                ShowToast(Helper.Helper.GetLocalizedString("pet_feeder_scheduler_specify_feed_portion"), Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("toast_button_ok"));
            }
        }
    }
}
