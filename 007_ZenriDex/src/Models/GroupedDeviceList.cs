/*
 * One named group of device rows; Category labels the group.
 */
using System.Collections.ObjectModel;
using ZenriDex.ViewModels;

namespace ZenriDex.Models
{
    public class GroupedDeviceList : ObservableCollection<DevicesPageViewModel.DeviceListData>
    {
        public string Category { get; set; }
    }
}
