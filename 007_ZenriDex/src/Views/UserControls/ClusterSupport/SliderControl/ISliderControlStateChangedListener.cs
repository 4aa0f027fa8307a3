namespace ZenriDex.Views.UserControls.ClusterSupport.SliderControl
{
    public interface ISliderControlStateChangedListener
    {
        /// <summary>
        /// <see cref="ChildClusterPage"/> will implement this interface to get an event when the slider control's slider value has changed.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">event args.</param>
        void OnSliderValueChanged(object sender, DimSliderControlModel sliderControlModel);

        /// <summary>
        /// <see cref="ChildClusterPage"/> will implement this interface to get an event when the slider control's 100% dim button has clicked.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">event args.</param>
        void OnHundredPercentDimButtonClicked(object sender, DimSliderControlModel sliderControlModel);
    }
}
