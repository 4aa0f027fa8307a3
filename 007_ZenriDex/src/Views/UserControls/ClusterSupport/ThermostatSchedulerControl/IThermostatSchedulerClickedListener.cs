namespace ZenriDex.Views.UserControls.ClusterSupport.ThermostatSchedulerControl
{
    public interface IThermostatSchedulerClickedListener
    {
        /// <summary>
        /// <see cref="ChildClusterPage"/> will implement this interface to get an event when the clicked on the <see cref="ThermostatSchedulerControlModel"/>.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">event args.</param>
        void OnThermostatSchedulerClicked(object sender, ThermostatSchedulerControlModel schedulerControlModel);
    }
}
