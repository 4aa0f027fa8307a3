namespace ZenriDex.Views.UserControls.ClusterSupport.SchedulerControl
{
    public interface ISchedulerClickedListener
    {
        /// <summary>
        /// <see cref="ChildClusterPage"/> will implement this interface to get an event when the clicked on the <see cref="SchedulerControl"/>.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">event args.</param>
        void OnSchedulerClicked(object sender, SchedulerControlModel schedulerControlModel);
    }
}
