/*
 * Second step of the pairing wizard: the devices of the chosen device type or manufacturer (from
 * the login's channel info), by name. Tapping one opens its pairing: the Wi-Fi details for a Tuya
 * device, the local device details for Zigbee / Z-Wave, or a partner's account linking.
 */
using System.Collections.Generic;
using System.Linq;
using ZenriDex.Data.CloudToCloud;
using ZenriDex.Models.Responses;
using ZenriDex.ViewModels.Devices.Pairing.Wizard.CloudDevices;
using ZenriDex.Views.Devices.Pairing.Wizard.CloudDevices;
using ZenriDex.ViewModels.Devices.Pairing.UIModels;
using ZenriDex.Views.Devices.Pairing.Wizard.LocalDevices;
using ZenriDex.Views.Devices.Tuya;
using Xamarin.Forms;

namespace ZenriDex.Views.Devices.Pairing.Wizard
{
    public class AddDeviceWizardSelectDevice : ContentPage
    {
        public AddDeviceWizardSelectDevice(string deviceTypeId, string manufacturerId)
        {
            // Precondition: the login response, its data and its channel info must be loaded. None
            // of them is null-checked here.
            var channelInfo = ((App)Application.Current).State.GetLoginResponse.data.channelInfo;
            // A non-null deviceTypeId wins, and manufacturerId is then ignored. Type items pass
            // through ToString, with null items kept as null; manufacturer items are used as they
            // are. First throws if no category has the id.
            var items = deviceTypeId != null
                ? channelInfo.pairingCategories.type.First(t => t.id == deviceTypeId).items.Select(i => i?.ToString())
                : channelInfo.pairingCategories.manufacturer.First(m => m.id == manufacturerId).items;
            // The title key is "pc_" plus whichever id was used. For example, deviceTypeId
            // "lights" gives the key "pc_lights".
            Title = Helper.Helper.GetLocalizedString("pc_" + (deviceTypeId ?? manufacturerId));

            // Keeps the channel's pairing devices whose id appears in the category's items, then
            // sorts them by localized name. d.name is both the lookup key and the fallback.
            // Category and PairingCategory both get d.category.
            var devices = channelInfo.pairingDevices.Where(d => items.Contains(d.id)).Select(d => new DevicePairingInstructionModel
            {
                Name = Helper.Helper.GetLocalizedString(d.name, d.name),
                Category = d.category,
                PairingCategory = d.category,
                InstructionURL = Helper.Helper.GetPairingHelpUrl(d.help),
                DeviceCategoryIcon = Helper.Helper.GetSvgImageSource(d.icon + ".svg")
            }).OrderBy(d => d.Name).ToList();

            var list = new ListView
            {
                ItemsSource = devices,
                ItemTemplate = new DataTemplate(() =>
                {
                    var cell = new ImageCell();
                    cell.SetBinding(TextCell.TextProperty, nameof(DevicePairingInstructionModel.Name));
                    cell.SetBinding(ImageCell.ImageSourceProperty, nameof(DevicePairingInstructionModel.DeviceCategoryIcon));
                    return cell;
                })
            };
            list.ItemTapped += async (s, e) =>
            {
                // Clearing the selection drops the row highlight after each tap.
                list.SelectedItem = null;
                var device = (DevicePairingInstructionModel)e.Item;
                // Branches are checked in order: the exact string "tuya" first, then local
                // categories, and everything else is treated as a partner device.
                if (device.PairingCategory == "tuya")
                    Helper.Helper.NavigatePage(new AddTuyaDeviceConfirmWifiDetailsPage(device));
                else if (Helper.Constants.PairingDeviceCategoryConstants.IsLocalDevice(device.PairingCategory))
                    Helper.Helper.NavigatePage(new AddDeviceWizardLocalDeviceDetails(device));
                else
                {
                    // A partner's device: its account is linked through the partner's OAuth sign-in.
                    var integrations = await DependencyService.Get<ICloudToCloudService>().GetAvailableIntegrations();
                    // If the call returns null, its Data is null, or no integration's Id matches
                    // the category, integration is null. The page still opens with a null URL and
                    // an empty header dictionary.
                    var integration = integrations?.Data?.FirstOrDefault(i => i.Id == device.Category);
                    Helper.Helper.NavigatePage(new AddDeviceWizardCloudDevice(new AddDeviceWizardCloudDeviceViewModel(device.Name, device.InstructionURL, integration?.Url, new Dictionary<string, string>(), device.Category)));
                }
            };
            Content = list;
        }
    }
}
