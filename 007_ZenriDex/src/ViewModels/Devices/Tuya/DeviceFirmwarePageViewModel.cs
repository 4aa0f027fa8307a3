/*
 * Shows a device's firmware version, keeps it current while the page is visible and opens the
 * firmware update page on tap. On activation it subscribes to device-change messages and reads the
 * cached device once; on deactivation it unsubscribes, so no updates arrive while the page is
 * hidden. Both paths copy attribute 0006 only for this device and only when the attribute is
 * present, so otherwise FirmwareVersion keeps its last value.
 */
using ZenriDex.Data.Device;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using ZenriDex.Views;
using ZenriDex.Views.Devices.Tuya;
using System;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Devices.Tuya
{
    public class DeviceFirmwarePageViewModel : ViewModelBase
    {
        private string deviceId;
        private string firmwareVersion;

        public DeviceFirmwarePageViewModel(string deviceId, string deviceTitle)
        {
            this.deviceId = deviceId;
            PageTitle = deviceTitle;
            // Each tap pushes a new update page for the same device id.
            FirmwareTappedCommand = new Command(() => Helper.Helper.NavigatePage(new DeviceFirmwareUpdatePage(deviceId)));
        }

        public ICommand FirmwareTappedCommand { get; }

        /// <summary>
        /// Set once in the constructor and raises no change notification.
        /// </summary>
        public string PageTitle { get; set; }

        public string FirmwareVersion {
            get => firmwareVersion;
            set => this.SetProperty(ref firmwareVersion, value);
        }

        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            MessagingCenter.Subscribe<object, Tuple<DeviceReportDatum, string, string>>(this,
                Constants.Messages.DEVICE_CHANGED, OnDeviceChanged);

            SetUI();
        }

        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactiveAsync(sender, eventArgs);
            MessagingCenter.Unsubscribe<object, Tuple<DeviceReportDatum, string, string>>(this,
                Constants.Messages.DEVICE_CHANGED);
        }

        void OnDeviceChanged(object arg1, Tuple<DeviceReportDatum, string, string> deviceData)
        {
            DeviceReportDatum device = deviceData.Item1;
            // Messages for other devices are ignored, and so are the two strings carried in the
            // tuple.
            if (device != null && device.id == this.deviceId)
            {
                if (device.attributes?.Count > 0 && device.attributes.ContainsKey("0006"))
                {
                    FirmwareVersion = Helper.Helper.GetDeviceAttribute(device, "0006");
                }
            }
        }

        void SetUI()
        {
            var device = DependencyService.Get<IDeviceService>().GetDevice(deviceId);
            if (device != null)
            {
                if (device.attributes?.Count > 0 && device.attributes.ContainsKey("0006"))
                {
                    FirmwareVersion = Helper.Helper.GetDeviceAttribute(device, "0006");
                }
            }
        }
    }
}
