namespace ZenriDex.Views.UserControls.ClusterSupport.COSensorControl
{
    public interface ICOSensorValClickedListener
    {
        /// <summary>
        /// Will implement this interface to get an event when the clicked on the <see cref="COSensorControl"/>.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">event args.</param>
        void OnCOGridClicked(object sender, COSensorControlModel cOSensorControlModel);
    }
}
