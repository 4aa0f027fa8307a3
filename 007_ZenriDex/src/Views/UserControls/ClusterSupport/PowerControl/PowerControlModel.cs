/*
 * Bindable state of the power card: the current power and the overall consumption, plus a tap
 * command that hands the model to the listener.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.Views.UserControls.ClusterSupport.PowerControl
{
    public class PowerControlModel : ControlModelBase
    {
        private readonly IPowerClickedListener powerClickedListener;
        private string powerValue;
        private string overallPowerConsumption;

        /// <summary>
        /// Both values arrive as display strings, and the model neither parses nor formats them.
        /// </summary>
        public PowerControlModel(IPowerClickedListener powerClickedListener, string endpoint, string clusterId, string powerValue, string overallPowerConsumption) : base(clusterId, endpoint)
        {
            this.powerClickedListener = powerClickedListener;
            PowerValue = powerValue;
            OverallPowerConsumption = overallPowerConsumption;
            // The model is passed as both sender and argument. With a null listener the tap does
            // nothing.
            OnPowerTappedCommand = new Command(() => powerClickedListener?.OnPowerGridClicked(this, this));
        }

        public ICommand OnPowerTappedCommand { get; }

        public string PowerValue
        {
            get => powerValue;
            // These setters notify on change; later updates from the owner refresh the card the
            // same way.
            set => SetProperty(ref powerValue, value);
        }

        public string OverallPowerConsumption
        {
            get => overallPowerConsumption;
            set => SetProperty(ref overallPowerConsumption, value);
        }
    }
}
