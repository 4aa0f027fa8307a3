namespace ZenriDex.Views.UserControls.ClusterSupport.DoorLockControl
{
    public interface IDoorLockStateChangedListener
    {
        /// <summary>
        /// <see cref="ChildClusterPage"/> will implement this interface to get an event when the switch state of door lock has changed.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">event args.</param>
        void OnSwitchStateChanged(object sender, DoorLockControlModel doorLockControlModel);
    }
}
