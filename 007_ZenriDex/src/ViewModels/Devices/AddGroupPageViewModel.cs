/*
 * Lists the gateway's group devices for one device endpoint, with a check mark on each group whose
 * id appears in the groups of that endpoint's incaps. LoadGroups rebuilds the list on every
 * activation. Selecting an unchecked row calls AddToGroup, which shows a saving indicator, awaits
 * IDeviceService.AddGroupToDevice, then pops the page on an "ok" status or shows a toast.
 */
using System.Collections.Generic;
using System.Linq;
using ZenriDex.Data.Device;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Devices
{
    // The groups of the gateway for one device endpoint; tapping a group adds the endpoint to it.
    public class AddGroupPageViewModel : ViewModelBase
    {
        private readonly string deviceId;
        private readonly string endpoint;
        private readonly IDeviceService deviceService = DependencyService.Get<IDeviceService>();
        private List<SelectGroupPageModel> listOfGroups;

        public AddGroupPageViewModel(string deviceId, string endpoint)
        {
            this.deviceId = deviceId;
            this.endpoint = endpoint;
        }

        public List<SelectGroupPageModel> ListOfGroups
        {
            get => listOfGroups;
            set => SetProperty(ref listOfGroups, value);
        }

        public SelectGroupPageModel SelectedItem
        {
            // Nothing is stored and the getter returns null, so the view model keeps no selected
            // group.
            get => null;
            set
            {
                // Checked rows, where the endpoint is already a member, are ignored.
                if (value != null && !value.CheckIconVisibility)
                    AddToGroup(value);
            }
        }

        public override void OnViewModelActiveAsync(Page sender, System.EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            LoadGroups();
        }

        private void LoadGroups()
        {
            // Collects group ids from all incaps of the matching endpoint; a missing device,
            // endpoint, incaps or groups list yields an empty list, so no row is checked.
            var memberOf = deviceService.GetDevice(deviceId)?.endpoints?.FirstOrDefault(e => e.endpoint == endpoint)?.incaps?
                .SelectMany(i => i.groups ?? new List<string>()).ToList() ?? new List<string>();
            // Only devices flagged IsGroup become rows; a null GetDevices result or data leaves
            // ListOfGroups null.
            ListOfGroups = deviceService.GetDevices()?.data?.Where(d => d.IsGroup).Select(d => new SelectGroupPageModel
            {
                GroupId = d.id,
                GroupName = d.name,
                GroupImage = Helper.Helper.GetImage(true, d, false)[0],
                CheckedIcon = Helper.Helper.GetSvgImageSource("checkbox_checked.svg"),
                CheckIconVisibility = memberOf.Contains(d.id),
                TextColor = Helper.Helper.GetActiveColor(memberOf.Contains(d.id))
            }).ToList();
        }

        private async void AddToGroup(SelectGroupPageModel group)
        {
            DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message_saving"));
            var response = await deviceService.AddGroupToDevice(deviceId, group.GroupId, endpoint);
            HideIndicator();
            // A null response or any status other than "ok" counts as a failure and keeps the page
            // open.
            if (string.Equals(response?.status, "ok"))
            {
                Helper.Helper.PopCurrentPage();
            }
            else
            {
                Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString("add_group_error"));
            }
        }
    }
}
