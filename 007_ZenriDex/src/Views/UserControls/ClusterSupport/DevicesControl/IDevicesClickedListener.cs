namespace ZenriDex.Views.UserControls.ClusterSupport.DevicesControl
{
    public interface IDevicesClickedListener
    {
        /// <summary>
        /// <see cref="ChildClusterPage"/> will implement this interface to get an event when the clicked on the <see cref="DevicesControl"/>.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">event args.</param>
        void OnDevicesClicked(object sender, DevicesControlModel devicesControlModel);
    }
}
