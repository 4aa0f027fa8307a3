/*
 * View model of the window covering advanced settings page: the reverse rotation switch of one
 * device's window covering cluster. The switch shows when the cluster reports its mode (attribute
 * 0017) and reads bit 0 of it, the reversed motor direction. Reports of the device keep it in step
 * while the page is shown; only a toggle by the user writes the mode back with that bit changed.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using ZenriDex.Data.Device;
using ZenriDex.Helper;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;
using static ZenriDex.Helper.Constants;

namespace ZenriDex.ViewModels.Devices
{
    public class WindowCoveringAdvancedSettingsViewModel : ViewModelBase
    {
        private const string ModeAttribute = "0017";
        private const int ReversedBit = 0x01;

        private readonly string deviceId;
        private readonly string endpoint;
        private readonly string clusterId;
        private readonly IDeviceService deviceService;
        private int mode;

        public WindowCoveringAdvancedSettingsViewModel(string deviceId, string endpoint, string clusterId)
        {
            this.deviceId = deviceId;
            this.endpoint = endpoint;
            this.clusterId = clusterId;
            deviceService = DependencyService.Get<IDeviceService>();
            SetUI(deviceService.GetDevice(deviceId));
        }

        private bool showReverseRotation;
        public bool ShowReverseRotation
        {
            get => showReverseRotation;
            set => SetProperty(ref showReverseRotation, value);
        }

        private bool reverseRotationIsToggled;
        public bool ReverseRotationIsToggled
        {
            get => reverseRotationIsToggled;
            set
            {
                if (reverseRotationIsToggled != value)
                {
                    SetProperty(ref reverseRotationIsToggled, value);
                    WriteMode(value ? mode | ReversedBit : mode & ~ReversedBit);
                }
            }
        }

        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            MessagingCenter.Subscribe<object, Tuple<DeviceReportDatum, string, string>>(this, Messages.DEVICE_CHANGED, OnDeviceChanged);
        }

        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactiveAsync(sender, eventArgs);
            MessagingCenter.Unsubscribe<object, Tuple<DeviceReportDatum, string, string>>(this, Messages.DEVICE_CHANGED);
        }

        private void OnDeviceChanged(object sender, Tuple<DeviceReportDatum, string, string> change)
        {
            if (change.Item1 != null && change.Item1.id == deviceId)
            {
                SetUI(change.Item1);
            }
        }

        /// <summary>
        /// Shows the device's reported mode without writing it back.
        /// </summary>
        private void SetUI(DeviceReportDatum device)
        {
            var incap = Helper.Helper.TryGetIncap(device, deviceId, endpoint, clusterId);
            ShowReverseRotation = Helper.Helper.DoesAttributeExists(incap, ModeAttribute);
            if (ShowReverseRotation)
            {
                mode = Helper.Helper.TryGetAttribute<int?>(incap, ModeAttribute) ?? 0;
                SetProperty(ref reverseRotationIsToggled, (mode & ReversedBit) != 0, nameof(ReverseRotationIsToggled));
            }
        }

        private void WriteMode(int value)
        {
            mode = value;
            Task.Run(() => deviceService.WriteAttributes(deviceId, endpoint, clusterId, new List<Value>
            {
                new Value { id = ModeAttribute, datatype = DataType.UInt8Bit.ToDescriptionString(), value = value.ToString("X2") }
            }));
        }
    }
}
