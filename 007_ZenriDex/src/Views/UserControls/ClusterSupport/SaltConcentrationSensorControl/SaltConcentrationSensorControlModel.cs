/*
 * Bindable state of the SaltConcentrationSensor card: the reading with its unit, and a tap command that opens the
 * graph of the reading through the given action.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.Views.UserControls.ClusterSupport.SaltConcentrationSensorControl
{
    public class SaltConcentrationSensorControlModel : ControlModelBase
    {
        private string value;

        public SaltConcentrationSensorControlModel(string clusterId, string endpoint, string deviceId, string gatewayId, string value, Action<SaltConcentrationSensorControlModel> openGraph)
            : base(clusterId, endpoint, deviceId, gatewayId)
        {
            SaltConcentrationValue = value;
            OnOpenGraphTappedCommand = new Command(() => openGraph?.Invoke(this));
        }

        public ICommand OnOpenGraphTappedCommand { get; }

        public string SaltConcentrationValue
        {
            get => value;
            set => SetProperty(ref this.value, value);
        }
    }
}
