/*
 * Drives a robot vacuum's manual direction controls. Each command writes one number to attribute
 * "0003" of the given cluster and endpoint, and the pause button's visibility follows the last
 * reported value of that same attribute. Visibility is first taken from the stored device in the
 * constructor, then from each device-changed message for this device id while the page is active.
 * Writes are started on worker threads, and the handlers return without waiting for them.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using ZenriDex.Data.Device;
using ZenriDex.Helper;
using static ZenriDex.Helper.Constants;
using static ZenriDex.Helper.Constants.DevicesGroup;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Devices.Tuya
{
    public class TuyaRobotVaccumDirectionPageViewModel : ViewModelBase
    {
        private string deviceId;

        private string endpoint;

        private string gatewayId;

        private string clusterId;

        private IDeviceService deviceService;

        /// <summary>
        /// Bound by the pause button; false by default and set only by ShowHideStartButton.
        /// </summary>
        private bool isPauseVisible;

        public TuyaRobotVaccumDirectionPageViewModel(string deviceId, string endpoint, string gatewayId, string clusterId)
        {
            this.deviceId = deviceId;
            this.endpoint = endpoint;
            this.gatewayId = gatewayId;
            this.clusterId = clusterId;
            // The service is used both for the initial device lookup and for every write.
            this.deviceService = DependencyService.Get<IDeviceService>();
            TurnLeftCommand = new Command(OnTurnLeftClicked);
            TurnRightCommand = new Command(OnTurnRightClicked);
            ForwardCommand = new Command(OnForwardClicked);
            BackwardCommand = new Command(OnBackwardClicked);
            StartCommand = new Command(OnStartClicked);
            PauseCommand = new Command(OnPauseClicked);

            // If the device is not found, IsPauseVisible stays false until a matching report
            // arrives.
            var device = deviceService.GetDevice(deviceId);
            if (device != null)
            {
                ShowHideStartButton(device);
            }
        }

        public ICommand TurnLeftCommand { get; }

        public ICommand ForwardCommand { get; }

        public ICommand TurnRightCommand { get; }

        public ICommand BackwardCommand { get; }

        public ICommand StartCommand { get; }

        public ICommand PauseCommand { get; }

        public bool IsPauseVisible
        {
            get { return isPauseVisible; }
            set { SetProperty(ref isPauseVisible, value); }
        }

        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            // The subscription lasts only from activation to deactivation, so reports sent while
            // the page is inactive do not change the button.
            MessagingCenter.Subscribe<object, Tuple<DeviceReportDatum, string, string>>(this, Constants.Messages.DEVICE_CHANGED, OnDeviceChanged);
        }

        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactiveAsync(sender, eventArgs);
            MessagingCenter.Unsubscribe<object, Tuple<DeviceReportDatum, string, string>>(this, Constants.Messages.DEVICE_CHANGED);
        }

        private void OnDeviceChanged(object arg1, Tuple<DeviceReportDatum, string, string> deviceData)
        {
            // Messages with a null datum or another device's id are ignored; for a match, the
            // datum in the message is searched for the status.
            DeviceReportDatum dataDevice = deviceData.Item1;
            if (dataDevice != null && dataDevice.id == deviceId)
            {
                //Update UI for every new device report
                ShowHideStartButton(dataDevice);
            }
        }

        private void ShowHideStartButton(DeviceReportDatum device)
        {
            // Looks up the attribute container for this page's endpoint and cluster within the
            // report, using the report's own id.
            var incap = Helper.Helper.TryGetIncap(device, device.id, endpoint, clusterId);
            if (Helper.Helper.DoesAttributeExists(incap, "0003"))
            {
                var status = Helper.Helper.TryGetAttribute<int?>(incap, "0003");
                // A status of 4 hides the pause button and any other value shows it; a missing or
                // null status leaves the current visibility as it is.
                if (status != null)
                {
                    if (status.Value == 4)
                    {
                        IsPauseVisible = false;
                    }
                    else
                    {
                        IsPauseVisible = true;
                    }
                }
            }
        }

        private void OnStartClicked(object obj)
        {
        }

        private void OnPauseClicked(object obj)
        {
            // The click returns at once; neither Task.Run nor WriteAttributes is awaited here.
            Task.Run(() =>
            {
                List<Value> values = new List<Value>();
                // Writes 4 to "0003" with a length argument of 2; 4 is the same status that hides
                // the pause button when it is next reported.
                Value value = new Value
                {
                    id = "0003",
                    value = Helper.Helper.GetHexFromInt(4, 2)
                };

                values.Add(value);
                deviceService.WriteAttributes(deviceId, endpoint, clusterId, values);
            });
        }

        /// <summary>
        /// The direction handlers differ only in the number they write to "0003": forward 0,
        /// backward 1, left 2, right 3.
        /// </summary>
        private void OnTurnLeftClicked(object obj)
        {
            Task.Run(() =>
            {
                List<Value> values = new List<Value>();
                Value value = new Value
                {
                    id = "0003",
                    value = Helper.Helper.GetHexFromInt(2, 2)
                };

                values.Add(value);
                deviceService.WriteAttributes(deviceId, endpoint, clusterId, values);
            });
        }

        private void OnTurnRightClicked(object obj)
        { 
            Task.Run(() =>
            {
                List<Value> values = new List<Value>();
                Value value = new Value
                {
                    id = "0003",
                    value = Helper.Helper.GetHexFromInt(3, 2)
                };

                values.Add(value);
                deviceService.WriteAttributes(deviceId, endpoint, clusterId, values);
            });
        }

        private void OnForwardClicked(object obj)
        {
            Task.Run(() =>
            {
                List<Value> values = new List<Value>();
                Value value = new Value
                {
                    id = "0003",
                    value = Helper.Helper.GetHexFromInt(0, 2)
                };

                values.Add(value);
                deviceService.WriteAttributes(deviceId, endpoint, clusterId, values);
            });
        }

        private void OnBackwardClicked(object obj)
        {
            Task.Run(() =>
            {
                List<Value> values = new List<Value>();
                Value value = new Value
                {
                    id = "0003",
                    value = Helper.Helper.GetHexFromInt(1, 2)
                };

                values.Add(value);
                deviceService.WriteAttributes(deviceId, endpoint, clusterId, values);
            });
        }
    }
}
