namespace ZenriDex.Views.UserControls.ClusterSupport.LuminanceControl
{
    public interface ILuminanceClickedListener
    {
        /// <summary>
        /// <see cref="ChildClusterPage"/> will implement this interface to get an event when the clicked on the <see cref="LuminanceControl"/>.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">event args.</param>
        void OnLuminanceGridClicked(object sender, LuminanceControlModel LuminanceControlModel);
    }
}
