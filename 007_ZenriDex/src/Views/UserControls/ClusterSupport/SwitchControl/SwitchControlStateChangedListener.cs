namespace ZenriDex.Views.UserControls.ClusterSupport.SwitchControl
{
    public interface SwitchControlStateChangedListener
    {
        /// <summary>
        /// <see cref="ChildClusterPage"/> will implement this interface to get an event when the switch control's switch state has changed.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">event args.</param>
        void OnSwitchStateChanged(object sender, SwitchControlModel switchControlModel);
    }
}
