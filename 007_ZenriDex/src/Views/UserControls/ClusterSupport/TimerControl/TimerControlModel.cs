/*
 * Holds a timer's cluster id and endpoint through ControlModelBase; its tap command hands the
 * model, passed twice, to the listener.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.Views.UserControls.ClusterSupport.TimerControl
{
    public class TimerControlModel : ControlModelBase
    {

        ITimerClickedListener timerClickedListener;
        private ICommand onTimerTappedCommand;
        public ICommand OnTimerTappedCommand { get => onTimerTappedCommand; }


        /// <summary>
        /// This constructor takes endpoint before clusterId, but forwards them to the base in
        /// clusterId, endpoint order.
        /// </summary>
        public TimerControlModel(ITimerClickedListener timerClickedListener, string endpoint, string clusterId) : base(clusterId, endpoint)
        {
            onTimerTappedCommand = new Command(OnTimerTapped);
            this.timerClickedListener = timerClickedListener;
        }


        private void OnTimerTapped(object obj)
        {
            timerClickedListener.OnTimerGridClicked(this, this);
        }

    }
}
