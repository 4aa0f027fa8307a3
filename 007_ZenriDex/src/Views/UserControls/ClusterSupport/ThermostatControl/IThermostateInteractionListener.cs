namespace ZenriDex.Views.UserControls.ClusterSupport.ThermostatControl
{
    /// <summary>
    /// An interface that listens to all interactions with the thermostate.
    /// </summary>
    public interface IThermostateInteractionListener
    {
        /// <summary>
        /// Fires when the mode grid (i.e. heat mode control) is clicked.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="thermostatModeChangeEventArgs">Thermostat mode change event arguments.</param>
        void OnModeGridClicked(object sender, ThermostatModeChangeEventArgs thermostatModeChangeEventArgs);

        /// <summary>
        /// Fires when the temp grid (i.e. heat temp control) is clicked.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="thermostatTempChangeEventArgs">Thermostat temp change event arguments.</param>
        void OnTempGridClicked(object sender, ThermostatTempChangeEventArgs thermostatTempChangeEventArgs);
    }
}
