/*
 * Wraps a cluster endpoint in a tappable model. The constructor passes the cluster id and endpoint
 * to the base class and wraps OnDevicesTapped in a command. A tap forwards this model to the
 * listener supplied at construction.
 */
using System.Windows.Input;
using ZenriDex.Models.Responses;
using Xamarin.Forms;

namespace ZenriDex.Views.UserControls.ClusterSupport.DevicesControl
{
    public class DevicesControlModel : ControlModelBase
    {
        public string Endpoint { get; set; }

        private readonly IDevicesClickedListener devicesClickedListener;
        private readonly ICommand onDevicesTappedCommand;

        public ICommand OnDeviceTappedCommand => onDevicesTappedCommand;

        public DevicesControlModel(IDevicesClickedListener devicesClickedListener, string clusterId, string endpoint)
            : base(clusterId, endpoint)
        {
            onDevicesTappedCommand = new Command(OnDevicesTapped);
            Endpoint = endpoint;
            this.devicesClickedListener = devicesClickedListener;
        }

        private void OnDevicesTapped(object obj)
        {
            // Passes this model as both arguments, so the listener gets the sender and the tapped
            // item as one object.
            devicesClickedListener.OnDevicesClicked(this, this);
        }
    }
}
