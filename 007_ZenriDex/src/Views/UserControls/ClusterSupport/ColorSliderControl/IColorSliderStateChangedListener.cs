using ZenriDex.Models.Responses;

namespace ZenriDex.Views.UserControls.ClusterSupport.ColorSliderControl
{
    public interface IColorSliderStateChangedListener
    {
        /// <summary>
        /// <see cref="ColorSliderControl"/> will implement this interface to get an event when the state changed.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">event args.</param>
        void OnSelectedColorValueChanged(object sender, ColorSliderModel colorSliderModel, Incap incap);
        void OnColoredTemplateValueChanged(object sender, ColorSliderModel colorSliderModel, Incap incap);
        void OnSliderColorTemperatureValueChanged(object sender, ColorSliderModel colorSliderModel, Incap incap);
        void OnTemplateTemperatureValueChanged(object sender, ColorSliderModel colorSliderModel, Incap incap);
    }
}
