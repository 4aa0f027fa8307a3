namespace ZenriDex.Views.UserControls.ClusterSupport.GroupsControl
{
    public interface IGroupsClickedListener
    {
        /// <summary>
        /// <see cref="ChildClusterPage"/> will implement this interface to get an event when the clicked on the <see cref="GroupsControlModel"/>.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">event args.</param>
        void OnGroupsClicked(object sender, GroupsControlModel groupsControlModel);
    }
}
