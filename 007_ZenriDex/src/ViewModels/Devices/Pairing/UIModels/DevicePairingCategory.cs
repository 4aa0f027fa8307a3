using ZenriDex.Views.Devices.Pairing.Wizard;

using System.Windows.Input;

using Xamarin.Forms;

namespace ZenriDex.ViewModels.Devices.Pairing.UIModels
{
    /// <summary>
    /// Device Pairing Category UIModel
    /// </summary>
    public class DevicePairingCategory
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public DevicePairingCategory()
        {
            CategorySelectedCommand = new Command<object>(OnCategorySelected);
        }

        /// <summary>
        /// Metadata: ManufacturerID - the Selected Manufacturer for the Pairing Wizard
        /// </summary>
        public string ManufacturerId
        {
            get; set;
        }

        /// <summary>
        /// Metadata: DeviceTypeID - the Selected Device Type for the Pairing Wizard
        /// </summary>
        public string DeviceTypeId
        {
            get; set;
        }

        /// <summary>
        /// Category Name of this specific items
        /// </summary>
        public string CategoryName
        {
            get; set;
        }

        /// <summary>
        /// Command to Call when a Device Category is selected
        /// </summary>
        public ICommand CategorySelectedCommand
        {
            get;
        }

        /// <summary>
        /// Call when Device Category is selected
        /// </summary>
        public void OnCategorySelected(object parameter)
        {
            Helper.Helper.NavigatePage(new AddDeviceWizardSelectDevice(DeviceTypeId, ManufacturerId));
        }
    }
}
