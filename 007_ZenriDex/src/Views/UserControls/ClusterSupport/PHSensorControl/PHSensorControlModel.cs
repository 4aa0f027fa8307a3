/*
 * Bindable state of the PHSensor card: the reading with its unit, and a tap command that opens the
 * graph of the reading through the given action.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.Views.UserControls.ClusterSupport.PHSensorControl
{
    public class PHSensorControlModel : ControlModelBase
    {
        private string value;

        public PHSensorControlModel(string clusterId, string endpoint, string deviceId, string gatewayId, string value, Action<PHSensorControlModel> openGraph)
            : base(clusterId, endpoint, deviceId, gatewayId)
        {
            PHValue = value;
            OnOpenGraphTappedCommand = new Command(() => openGraph?.Invoke(this));
        }

        public ICommand OnOpenGraphTappedCommand { get; }

        public string PHValue
        {
            get => value;
            set => SetProperty(ref this.value, value);
        }
    }
}
