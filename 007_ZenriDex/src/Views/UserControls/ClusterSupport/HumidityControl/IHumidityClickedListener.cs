namespace ZenriDex.Views.UserControls.ClusterSupport.HumidityControl
{
    public interface IHumidityClickedListener
    {
        /// <summary>
        /// <see cref="ChildClusterPage"/> will implement this interface to get an event when the clicked on the <see cref="HumidityControl"/>.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">event args.</param>
        void OnHumidityGridClicked(object sender, HumidityControlModel humidityControlModel);
    }
}
