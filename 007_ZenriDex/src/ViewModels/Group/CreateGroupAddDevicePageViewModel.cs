/*
 * Builds one selectable row per endpoint of every non-group device that has endpoints. The rows
 * are kept in a CreateGroupModel along with the name from the first step. The SelectedItem setter
 * acts as a toggle on each row's Selected flag, and OnCreateGroup reads those flags to send the
 * chosen device and endpoint pairs to IGroupService.CreateGroupAsync.
 */
using System.Linq;
using System.Windows.Input;
using ZenriDex.Data.Device;
using ZenriDex.Data.Group;
using ZenriDex.Models.Requests;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Group
{
    // Second step of creating a group: tapping device endpoints selects them, save creates the group.
    public class CreateGroupAddDevicePageViewModel : ViewModelBase
    {
        private readonly INavigation navigation;
        private CreateGroupModel createGroupModel;

        public CreateGroupAddDevicePageViewModel(INavigation navigation, string groupName)
        {
            this.navigation = navigation;
            CreateGroupCommand = new Command(OnCreateGroup);
            var devices = DependencyService.Get<IDeviceService>().GetDevices()?.data?.Where(d => !d.IsGroup && d.endpoints != null)
                .SelectMany(d => d.endpoints.Select(ep => new DevicesWithEp
                {
                    deviceId = d.id,
                    endpoint = ep.endpoint,
                    endpointName = ep.endpointName,
                    deviceName = d.endpoints.Count > 1 && !string.IsNullOrEmpty(ep.endpointName) ? d.name + " - " + ep.endpointName : d.name,
                    deviceIcon = Helper.Helper.GetImage(true, d, false)[0],
                    SelectedColor = Helper.Helper.GetActiveColor(false).ToHex()
                })).ToList();
            CreateGroupModel = new CreateGroupModel { GroupName = groupName, Devices = devices, visibility = true };
        }

        public ICommand CreateGroupCommand { get; }

        public CreateGroupModel CreateGroupModel
        {
            get => createGroupModel;
            set => SetProperty(ref createGroupModel, value);
        }

        // Tapping a row toggles it; the list's selection is cleared again at once.
        public DevicesWithEp SelectedItem
        {
            get => null;
            set
            {
                if (value == null)
                    return;
                value.Selected = !value.Selected;
                // The row colour follows the new Selected value, so chosen rows show the active
                // colour.
                value.SelectedColor = Helper.Helper.GetActiveColor(value.Selected).ToHex();
                OnPropertyChanged();
            }
        }

        private async void OnCreateGroup()
        {
            // Only rows toggled on become children, each keeping its own endpoint, so two
            // endpoints of one device become two children.
            var children = CreateGroupModel.Devices.Where(d => d.Selected).Select(d => new Child { deviceId = d.deviceId, endpoint = d.endpoint }).ToList();
            // With nothing selected, no request is sent and the toast asks the user to pick
            // devices.
            if (children.Count == 0)
            {
                Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString("create_group_select_devices_title"));
                return;
            }
            DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message_saving"));
            var response = await DependencyService.Get<IGroupService>().CreateGroupAsync(CreateGroupModel.GroupName, children);
            HideIndicator();
            if (string.Equals(response?.status, "ok"))
            {
                // On success the whole navigation stack is popped, leaving both steps of group
                // creation.
                await navigation.PopToRootAsync();
            }
            else
            {
                Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString("create_group_error"));
            }
        }
    }
}
