namespace ZenriDex.Views.UserControls.ClusterSupport.PowerControl
{
    public interface IPowerClickedListener
    {
        /// <summary>
        /// <see cref="ChildClusterPage"/> will implement this interface to get an event when the clicked on the <see cref="PowerControl"/>.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">event args.</param>
        void OnPowerGridClicked(object sender, PowerControlModel powerControlModel);
    }
}
