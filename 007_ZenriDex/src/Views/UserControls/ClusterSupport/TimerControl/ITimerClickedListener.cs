namespace ZenriDex.Views.UserControls.ClusterSupport.TimerControl
{
    public interface ITimerClickedListener
    {
        /// <summary>
        /// <see cref="ChildClusterPage"/> will implement this interface to get an event when the clicked on the <see cref="TimerControl"/>.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">event args.</param>
        void OnTimerGridClicked(object sender, TimerControlModel timerControlModel);
    }
}
