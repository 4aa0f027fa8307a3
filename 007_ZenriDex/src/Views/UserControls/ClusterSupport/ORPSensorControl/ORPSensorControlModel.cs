/*
 * Bindable state of the ORPSensor card: the reading with its unit, and a tap command that opens the
 * graph of the reading through the given action.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.Views.UserControls.ClusterSupport.ORPSensorControl
{
    public class ORPSensorControlModel : ControlModelBase
    {
        private string value;

        public ORPSensorControlModel(string clusterId, string endpoint, string deviceId, string gatewayId, string value, Action<ORPSensorControlModel> openGraph)
            : base(clusterId, endpoint, deviceId, gatewayId)
        {
            ORPValue = value;
            OnOpenGraphTappedCommand = new Command(() => openGraph?.Invoke(this));
        }

        public ICommand OnOpenGraphTappedCommand { get; }

        public string ORPValue
        {
            get => value;
            set => SetProperty(ref this.value, value);
        }
    }
}
