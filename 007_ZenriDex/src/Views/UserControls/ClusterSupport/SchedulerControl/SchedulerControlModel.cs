using System.Windows.Input;

using Xamarin.Forms;

namespace ZenriDex.Views.UserControls.ClusterSupport.SchedulerControl
{
    /// <summary>
    /// ModelView element used to bind to instances of the scheduler description in a listview.
    /// </summary>
    public class SchedulerControlModel : ControlModelBase
    {

        /// <summary>
        /// Reference back to the object to notify when the scheduler is tapped.
        /// </summary>
        private ISchedulerClickedListener schedulerClickedListener;

        private ICommand onSchedulerTappedCommand;
        public ICommand OnSchedulerTappedCommand
        {
            get
            {
                return onSchedulerTappedCommand;
            }
        }

        /// <summary>
        /// Constructor, where we set the tap command and the listener.
        /// </summary>
        /// <param name="schedulerClickedListener">The object to notify for events.</param>
        /// <param name="endpoint">The endpoint we use for communicating with the servers.</param>
        /// <param name="clusterId">The ID of the cluster that we are dealing with in this control.</param>
        public SchedulerControlModel(ISchedulerClickedListener schedulerClickedListener, string endpoint, string clusterId)
            : base(clusterId, endpoint)
        {

            //Set the command for handling button tap events.
            this.onSchedulerTappedCommand = new Command(OnSchedulerTapped);

            this.schedulerClickedListener = schedulerClickedListener;
        }

        /***********************************/
        /***** INTERNAL CALLBACKS *****/

        /// <summary>
        /// Called when a scheduler in the ListView has been tapped.
        /// </summary>
        private void OnSchedulerTapped(object obj)
        {
            schedulerClickedListener.OnSchedulerClicked(this, this);

        }

    }
}
