/*
 * Lists the devices from the device service, leaving out groups and devices without endpoints, and
 * marks as members those with any endpoint whose incaps list the group id. Tapping a non-member
 * asks the service to add the group on the device's first endpoint. On an "ok" reply the row is
 * marked as a member.
 */
using System.Collections.Generic;
using System.Linq;
using ZenriDex.Data.Device;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Devices
{
    // The devices that can join a group (deviceId is the group); tapping a device adds it to the group.
    public class SelectDevicesForGroupViewModel : ViewModelBase
    {
        private readonly string groupId;
        private readonly IDeviceService deviceService = DependencyService.Get<IDeviceService>();
        private List<DeviceGroupModel> listOfDevices;

        public SelectDevicesForGroupViewModel(string deviceId, string endpoint)
        {
            groupId = deviceId;
        }

        public List<DeviceGroupModel> ListOfDevices
        {
            get => listOfDevices;
            set => SetProperty(ref listOfDevices, value);
        }

        public DeviceGroupModel SelectedItem
        {
            get => null;
            set
            {
                // Members are ignored on tap, so a device isn't added twice from this list. The
                // getter's null keeps the list free of a selection.
                if (value != null && !value.CheckIconVisibility)
                    AddDeviceToGroup(value);
            }
        }

        public override void OnViewModelActiveAsync(Page sender, System.EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            ListOfDevices = deviceService.GetDevices()?.data?.Where(d => !d.IsGroup && d.endpoints?.Count > 0).Select(d =>
            {
                // Null incaps or groups lists count as not a member.
                bool isMember = d.endpoints.Any(e => e.incaps?.Any(i => i.groups?.Contains(groupId) ?? false) ?? false);
                return new DeviceGroupModel
                {
                    DeviceId = d.id,
                    DeviceName = d.name,
                    DeviceImage = Helper.Helper.GetImage(true, d, false)[0],
                    CheckedIcon = Helper.Helper.GetSvgImageSource("checkbox_checked.svg"),
                    CheckIconVisibility = isMember,
                    TextColor = Helper.Helper.GetActiveColor(isMember)
                };
            }).ToList();
        }

        private async void AddDeviceToGroup(DeviceGroupModel device)
        {
            DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message_saving"));
            // The endpoint is the first one of the device as the service holds it at the time of
            // the tap.
            var response = await deviceService.AddGroupToDevice(device.DeviceId, groupId, deviceService.GetDevice(device.DeviceId)?.endpoints?.FirstOrDefault()?.endpoint);
            HideIndicator();
            // Any other reply, including null, leaves the row unchanged and shows a toast.
            if (string.Equals(response?.status, "ok"))
            {
                device.CheckIconVisibility = true;
                device.TextColor = Helper.Helper.GetActiveColor(true);
            }
            else
            {
                Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString("add_group_error"));
            }
        }
    }
}
