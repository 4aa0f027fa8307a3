/*
 * Second step of the pairing wizard: the devices of the chosen device type or manufacturer (from
 * the login's channel info), by name. Tapping one opens its pairing: the Wi-Fi details for a Tuya
 * device, otherwise the local (Zigbee / Z-Wave) device details.
 */
using System.Collections.Generic;
using System.Linq;
using ZenriDex.Models.Responses;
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
            var channelInfo = ((App)Application.Current).State.GetLoginResponse.data.channelInfo;
            var items = deviceTypeId != null
                ? channelInfo.pairingCategories.type.First(t => t.id == deviceTypeId).items.Select(i => i?.ToString())
                : channelInfo.pairingCategories.manufacturer.First(m => m.id == manufacturerId).items;
            Title = Helper.Helper.GetLocalizedString("pc_" + (deviceTypeId ?? manufacturerId));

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
            list.ItemTapped += (s, e) =>
            {
                list.SelectedItem = null;
                var device = (DevicePairingInstructionModel)e.Item;
                if (device.PairingCategory == "tuya")
                    Helper.Helper.NavigatePage(new AddTuyaDeviceConfirmWifiDetailsPage(device));
                else
                    Helper.Helper.NavigatePage(new AddDeviceWizardLocalDeviceDetails(device));
            };
            Content = list;
        }
    }
}
