/*
 * Collects the group name and, on each activation, lists the device entries marked IsGroup with
 * their name and first image. Next proceeds only when the name contains non-whitespace text, and
 * it passes that name trimmed to the device selection page.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using ZenriDex.Data.Device;
using ZenriDex.Views.Group;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Group
{
    // First step of creating a group: its name, with the existing groups listed below.
    public class CreateGroupPageViewModel : ViewModelBase
    {
        private readonly INavigation navigation;
        private string groupName;
        private List<CreateGroupPageModel> groups;

        public CreateGroupPageViewModel(INavigation navigation)
        {
            this.navigation = navigation;
            NextCommand = new Command(OnNext);
        }

        public ICommand NextCommand { get; }

        public string GroupName
        {
            get => groupName;
            set => SetProperty(ref groupName, value);
        }

        public List<CreateGroupPageModel> Groups
        {
            get => groups;
            set { SetProperty(ref groups, value); OnPropertyChanged(nameof(ExistingGroupTitleVisibility)); }
        }

        public bool ExistingGroupTitleVisibility => Groups?.Count > 0;

        public override void OnViewModelActiveAsync(Page sender, System.EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            // Groups becomes null when GetDevices or its data is null, and
            // ExistingGroupTitleVisibility treats that the same as no groups.
            Groups = DependencyService.Get<IDeviceService>().GetDevices()?.data?.Where(d => d.IsGroup)
                .Select(d => new CreateGroupPageModel { Name = d.name, GroupImage = Helper.Helper.GetImage(true, d, false)[0] }).ToList();
        }

        private void OnNext()
        {
            if (string.IsNullOrWhiteSpace(GroupName))
            {
                Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString("add_group_placeholder"));
                return;
            }
            // The push is not awaited. The trimmed name is what the next step saves, e.g. "
            // Kitchen " becomes "Kitchen".
            navigation.PushAsync(new CreateGroupAddDevicePage(GroupName.Trim()));
        }
    }
}
