/*
 * Exposes a tap command for a thermostat scheduler control and forwards each tap to the listener
 * given at construction. The cluster id and endpoint go to the base class, and the listener
 * receives this model as both arguments.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.Views.UserControls.ClusterSupport.ThermostatSchedulerControl
{
    public class ThermostatSchedulerControlModel : ControlModelBase
    {

        private IThermostatSchedulerClickedListener schedulerClickedListener;
        private ICommand onSchedulerTappedCommand;

        public ICommand OnSchedulerTappedCommand { get => onSchedulerTappedCommand; }

        public ThermostatSchedulerControlModel(IThermostatSchedulerClickedListener schedulerClickedListener, string endpoint, string clusterId) 
            :base(clusterId, endpoint)
        {
            // The command is built before the listener is stored, which works because the listener
            // is only used once the command runs.
            onSchedulerTappedCommand = new Command(OnSchedulerTapped);
            this.schedulerClickedListener = schedulerClickedListener;
        }


        private void OnSchedulerTapped(object obj)
        {
            schedulerClickedListener.OnThermostatSchedulerClicked(this, this);
        }
    }
}
