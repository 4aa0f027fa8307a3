/*
 * Holds a cluster's id and endpoint and exposes a tap command; when a bound view runs it, the
 * stored listener is notified, receiving this model as both arguments.
 */
using Xamarin.Forms;
using System.Windows.Input;


namespace ZenriDex.Views.UserControls.ClusterSupport.GroupsControl
{
    public class GroupsControlModel : ControlModelBase
    {
        private IGroupsClickedListener groupsClickedListener;

        private ICommand onGroupsTappedCommand;
        public ICommand OnGroupsTappedCommand { get { return onGroupsTappedCommand; } }

        /// <summary>
        /// The base constructor takes the cluster id first, the reverse of this constructor's
        /// order.
        /// </summary>
        public GroupsControlModel(IGroupsClickedListener groupsClickedListener, string endpoint, string clusterId) :
        base(clusterId, endpoint)
        {
            onGroupsTappedCommand = new Xamarin.Forms.Command(OnGroupsTapped);
            this.groupsClickedListener = groupsClickedListener;
        }

        private void OnGroupsTapped(object obj)
        {
            groupsClickedListener.OnGroupsClicked(this, this);
        }
    }
}
