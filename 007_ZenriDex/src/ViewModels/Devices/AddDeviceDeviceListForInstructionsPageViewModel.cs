/*
 * Builds a grouped list of pairing devices for the device-instructions page from the cached login
 * response, and opens an instructions page when the user selects a device. The constructor fills
 * Devices once, grouping devices under each manufacturer category. The selection setter pushes the
 * instructions page for the chosen device. Activation clears the selection so the same row can be
 * tapped again after returning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenriDex.Data.Login;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using ZenriDex.Views.Devices;
using ZenriDex.Views.Devices.Models;
using Xamarin.Forms;
using ZenriDex.PlatformInterfaces;

namespace ZenriDex.ViewModels.Devices
{
    public class AddDeviceDeviceListForInstructionsPageViewModel : ViewModelBase
    {
        ILocalize localize;
        INavigation navigation;
        ILoginService loginService;
        /// <summary>
        /// Backing field for SelectedItem; null means nothing is selected.
        /// </summary>
        DeviceInstructionModel selectedItem;


        public AddDeviceDeviceListForInstructionsPageViewModel(INavigation navigation)
        {
            this.navigation = navigation;

            localize = DependencyService.Get<ILocalize>();
            loginService = DependencyService.Get<ILoginService>();

            // Devices is filled here, once, before the page binds to it.
            GroupDevicesIntoCategories();
        }

        public DeviceInstructionModel SelectedItem
        {
            get { return selectedItem; }
            // Every non-null assignment pushes a new instructions page, passing the item's name,
            // instruction URL and video URL.
            set
            {
                SetProperty(ref selectedItem, value);
                // Null is assigned on activation to clear the selection, and must not navigate.
                if (selectedItem != null)
                {
                    navigation.PushAsync(new AddDeviceInstructionsPage(selectedItem.Name, selectedItem.InstructionURL, selectedItem.VideoUrl));
                }
            }
        }

        public IList<DeviceInstructionModels> Devices { get; set; }

        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            // Clearing the selection on each return lets the list fire a selection again for the
            // row that was last tapped; otherwise re-tapping the same row would not change the
            // value.
            SelectedItem = null;
        }

        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactiveAsync(sender, eventArgs);
        }


        /// <summary>
        /// For each manufacturer with an id, it creates a category and adds every pairing device
        /// whose id is in that manufacturer's items. A device listed under several manufacturers
        /// therefore appears in each of those groups.
        /// </summary>
        void GroupDevicesIntoCategories()
        {
            LoginResponse loginResponse = loginService.GetLoginResponse();
            IList<DeviceInstructionModels> tempItems = new List<DeviceInstructionModels>();
            // If the manufacturer list is null, Devices ends up as an empty list rather than null.
            if (loginResponse.data.channelInfo.pairingCategories.manufacturer != null)
            {
                foreach (Manufacturer manufacturer in loginResponse.data.channelInfo.pairingCategories.manufacturer)
                {
                    // Manufacturers without an id are skipped entirely, together with their
                    // devices.
                    if (manufacturer.id != null)
                    {
                        DeviceInstructionModels deviceInstructionModels = new DeviceInstructionModels()
                        {
                            CategoryId = manufacturer.id,
                            CategoryName = Helper.Helper.GetLocalizedString(string.Format("pc_{0}", manufacturer.id), manufacturer.id)
                        };

                        // Contains and IndexOf use the type's own equality. When an equal category
                        // is already in the list, that entry is reused so that its devices are
                        // appended to it instead of creating a second group.
                        if (!tempItems.Contains(deviceInstructionModels))
                        {
                            tempItems.Add(deviceInstructionModels);
                        }
                        else
                        {
                            deviceInstructionModels = tempItems[tempItems.IndexOf(deviceInstructionModels)];
                        }
                        foreach (PairingDevice pairingDevice in loginResponse.data.channelInfo.pairingDevices)
                        {
                            if (manufacturer.items.Contains(pairingDevice.id))
                            {
                                deviceInstructionModels.Add(
                                new DeviceInstructionModel()
                                {
                                    Name = Helper.Helper.GetLocalizedString(pairingDevice.name, pairingDevice.name),
                                    InstructionURL = Helper.Helper.GetPairingHelpUrl(pairingDevice.help),
                                    DeviceImageSource = Helper.Helper.GetSvgImageSource(pairingDevice.icon + ".svg"),
                                    DeviceArrowSource = Helper.Helper.GetSvgImageSource("list_arrowright.svg"),
                                    VideoUrl = (pairingDevice.video == null) ? string.Empty : pairingDevice.video.ToString(),
                                    BackgroundColor = (Color)Application.Current.Resources["AltListViewStackLayoutColor"]
                                });
                            }
                        }
                    }
                }
            }

            Devices = tempItems;
        }

        /// <summary>
        /// When the channel enables its own colours, the datum's colour string, with '#' removed,
        /// is read as four hex byte pairs in R, G, B, A order. For example "#FF000080" gives 255,
        /// 0, 0, 128. It needs at least eight hex digits, or Substring throws. Otherwise the shared
        /// list background resource is returned.
        /// </summary>
        Color GetBackgroundColor(GetTableDatum getTableDatum)
        {
            if (((App)Application.Current).State.GetLoginResponse.data.channelInfo.useDalrofenIdColors)
            {
                string hex = getTableDatum.data.color.Replace("#", "");
                return Color.FromRgba(
                    int.Parse(hex.Substring(0, 2), System.Globalization.NumberStyles.HexNumber),
                    int.Parse(hex.Substring(2, 2), System.Globalization.NumberStyles.HexNumber),
                    int.Parse(hex.Substring(4, 2), System.Globalization.NumberStyles.HexNumber),
                    int.Parse(hex.Substring(6, 2), System.Globalization.NumberStyles.HexNumber));
            }
            return (Color)Application.Current.Resources["AltListViewStackLayoutColor"];
        }
    }
}
