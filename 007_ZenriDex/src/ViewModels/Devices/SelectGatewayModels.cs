/*
 * The rows and groups of the gateway picker of the pairing wizard: one row per gateway with its
 * name, location, status image and a check mark on the selected one, grouped into reachable and
 * unreachable gateways (groupOrder 0 and 1).
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Devices
{
    public class SelectGatewayPageGatewayModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public string gatewayId { get; set; }
        public string name { get; set; }
        public string location { get; set; }
        public bool locationVisibility { get; set; }
        public ImageSource statusImage { get; set; }
        public bool isUnreachable { get; set; }
        public ImageSource checkedImage { get; set; }
        public bool checkedImageVisibility { get; set; }
    }

    public class GroupedGatewayModel : ObservableCollection<SelectGatewayPageGatewayModel>
    {
        public string groupName { get; set; }
        public int groupOrder { get; set; }
    }
}
