namespace ZenriDex.Views.UserControls.ClusterSupport
{
    public interface ITemperatureClickedListener
    {
        /// <summary>
        /// <see cref="ChildClusterPage"/> will implement this interface to get an event when the clicked on the <see cref="TemperatureControl"/>.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">event args.</param>
        void OnTemperatureGridClicked(object sender, TemperatureControlModel temperatureControlModel);
    }
}
