/*
 * Builds a slider view for a device's color and temperature from its incap dictionary. The
 * starting color comes from keys "0003" and "0004" through the Helper XY conversion, or is white
 * otherwise. The temperature from "0007" is clamped into the template min/max range. Both values,
 * the listener and the cluster flags go into a ColorSliderModel, which becomes the binding
 * context. Later UI events only forward to that model.
 */
using System;

using Xamarin.Forms;
using ZenriDex.Models;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using ZenriDex.Models.PredefinedTemplateModel;

namespace ZenriDex.Views.UserControls.ClusterSupport.ColorSliderControl
{
    public partial class ColorSliderControl : StackLayout
    {
        /// <summary>
        /// Set once in the constructor and used by every handler below, so the handlers rely on
        /// construction having finished.
        /// </summary>
        private ColorSliderModel colorSliderModel;
        
        public ColorSliderControl (string endpoint, string clusterId, Incap incap, IColorSliderStateChangedListener colorSliderStateChangedListener, bool isColorClusterSupport, bool isWhiteClusterSuppot)
        {
            InitializeComponent ();

            Color color;
            // Both keys must be present to convert. If either is missing, the color falls back to
            // white.
            if(incap.ContainsKey("0003") && incap.ContainsKey("0004"))
            {
                double xNominator, yNominator, zNominator, xDenominator, yDenominator, zDenominator, xWideScale, yWideScale;
                Helper.Helper.GetColorInXY(incap, out xNominator, out yNominator, out zNominator, out xDenominator, out yDenominator, out zDenominator, out xWideScale, out yWideScale);
                color = Helper.Helper.ConvertXYToColor(xNominator, yNominator, zNominator, xDenominator, yDenominator, zDenominator, xWideScale, yWideScale);
            }
            else
            {
                color = Color.White;   
            }

            int selectedColorTemperatue;
            if (incap.ContainsKey("0007"))
            {
                int temperatureValue;
                // The parse result is ignored. An unparsable value leaves 0, which then goes
                // through the same clamp as any other number.
                Int32.TryParse(incap["0007"].ToString(), out temperatureValue);
                // For example, a value above DEFAULT_TEMP_MAX_VALUE is stored as that maximum, and
                // one below DEFAULT_TEMP_MIN_VALUE is stored as the minimum.
                if (temperatureValue > Constants.PredefinedColoredTemplate.DEFAULT_TEMP_MAX_VALUE)
                {
                    selectedColorTemperatue = Constants.PredefinedColoredTemplate.DEFAULT_TEMP_MAX_VALUE;
                }
                else if (temperatureValue < Constants.PredefinedColoredTemplate.DEFAULT_TEMP_MIN_VALUE)
                {
                    selectedColorTemperatue = Constants.PredefinedColoredTemplate.DEFAULT_TEMP_MIN_VALUE;
                }
                else
                {
                    selectedColorTemperatue = temperatureValue;
                }
            }
            else
            {
                selectedColorTemperatue = 300; // this wont normaly happen here, but selecting the middle value in case it will
            }

            colorSliderModel = new ColorSliderModel(color, selectedColorTemperatue, colorSliderStateChangedListener,
                                                    clusterId, endpoint, incap, isColorClusterSupport, isWhiteClusterSuppot);

            colorSliderModel.BulbColor = color;

            // Assigned last, so the XAML bindings first see a model that is fully set up.
            BindingContext = colorSliderModel;
        }

        void Temperature_Handle_TouchUp(object sender, EventArgs e)
        {
            colorSliderModel.SliderReleased();
        }

        void OnTempTemperatureClicked(object sender, EventArgs e)
        {
            var button = sender as Button;
            if (button != null)
            {
                // A sender that is not a Button is ignored, but a CommandParameter of another type
                // throws on this cast.
                var selectedModel = (PredefinedTunnableModel)button.CommandParameter;
                colorSliderModel.SelectedTemplateColorTemperatue = selectedModel.ColorTemperature;
            }
        }

        void OnTempColorClicked(object sender, EventArgs e)
        {
            var button = sender as Button;
            if (button != null)
            {
                var selectedModel = (PredefinedTunnableModel)button.CommandParameter;
                colorSliderModel.SelectedTemplateColor = selectedModel.ColorValue;
            }
        }
    }
}
