/*
 * Shows the Tuya device that has just been paired: its name can be changed here, and the user goes
 * on to the devices or adds another one.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Acr.UserDialogs;
using ZenriDex.Data.Device;
using ZenriDex.Models.Responses;
using ZenriDex.Views.Devices.Tuya;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Devices.Tuya
{
    /// <summary>
    /// The page lists this view model itself as its only item, and its commands either rename the
    /// device or leave the wizard.
    /// </summary>
    public class AddTuyaDeviceSuccessViewModel : ViewModelBase
    {
        private readonly DeviceReportDatum device;
        private string name;

        public AddTuyaDeviceSuccessViewModel(DeviceReportDatum deviceReportDatum)
        {
            device = deviceReportDatum;
            // Starts from the name in the device report; ChangeName replaces it once the rename is
            // saved.
            Name = device.name;
            // The category comes from the device table entry for dalrofenId; when there is no
            // entry, a null category is passed to GetDeviceCategory.
            DeviceType = Helper.Helper.GetDeviceCategory(DependencyService.Get<IDeviceService>().GetTableDataForDevice(device.dalrofenId)?.category);
            // The first image for the device, or null when none is returned.
            DeviceImageSource = Helper.Helper.GetImage(true, device).FirstOrDefault();
            // A list holding only this instance, for a page that binds to a list.
            Devices = new List<AddTuyaDeviceSuccessViewModel> { this };
            ChangeNameCommand = new Command(ChangeName);
            CloseCommand = new Command(() => Helper.Helper.PopToRootPage());
            OnGoToDeviceClickCommand = new Command(() => Helper.Helper.PopToRootPage());
            // Goes back to the Wi-Fi details page, where Confirm fetches a fresh token for the
            // next device.
            OnAddMoreDeviceClickCommand = new Command(() => Helper.Helper.PopToPage(typeof(AddTuyaDeviceConfirmWifiDetailsPage)));
        }

        /// <summary>The list the page shows: this one device.</summary>
        public List<AddTuyaDeviceSuccessViewModel> Devices { get; }
        public string DeviceType { get; }
        public ImageSource DeviceImageSource { get; }
        public ICommand ChangeNameCommand { get; }
        public ICommand CloseCommand { get; }
        public ICommand OnGoToDeviceClickCommand { get; }
        public ICommand OnAddMoreDeviceClickCommand { get; }

        public string Name
        {
            get { return name; }
            set { SetProperty(ref name, value); }
        }

        private async void ChangeName()
        {
            // The prompt is filled with the current name.
            var result = await UserDialogs.Instance.PromptAsync(Helper.Helper.GetLocalizedString("add_rule_device_home_page_list_view_device_joined_name"), null, Helper.Helper.GetLocalizedString("save"), Helper.Helper.GetLocalizedString("cancel"), Name);
            // A cancelled prompt or a blank or whitespace-only name saves nothing.
            if (!result.Ok || string.IsNullOrWhiteSpace(result.Text))
                return;

            // Name is changed only after the update call completes.
            await DependencyService.Get<IDeviceService>().UpdateDevice(device.id, result.Text);
            Name = result.Text;
        }
    }
}
