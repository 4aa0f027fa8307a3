/*
 * Holds a device group's name, its list of device endpoints and a visibility flag.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Group
{
    public class CreateGroupModel
    {
        public string GroupName { get; set; }
        public List<DevicesWithEp> Devices { get; set; }
        public bool visibility { get; set; }
    }
}
