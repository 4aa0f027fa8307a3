/*
 * Bindable state of the colour light card. The colour part offers a colour slider (SelectedColor,
 * CurrentColor) and the predefined colours; the white part offers a colour temperature slider and
 * the predefined white tones. The slider runs from 0 to 347, which maps onto 153..500 mireds.
 * Each user choice is passed to the listener together with the endpoint's incap.
 */
using System.Collections.Generic;
using ZenriDex.Models.PredefinedTemplateModel;
using ZenriDex.Models.Responses;
using Xamarin.Forms;
using static ZenriDex.Helper.Constants;

namespace ZenriDex.Views.UserControls.ClusterSupport.ColorSliderControl
{
    public class ColorSliderModel : ControlModelBase
    {
        /// <summary>
        /// The slider position is the mired value minus this constant. So 153..500 mireds maps to
        /// 0..347, and 370 mireds sits at 217.
        /// </summary>
        private const int MinColorTemperature = 153;

        /// <summary>
        /// The listener may be null; every callback below is guarded with ?. and is skipped in that
        /// case.
        /// </summary>
        private readonly IColorSliderStateChangedListener listener;
        /// <summary>
        /// The incap is not read here. It is only handed to the listener with each change.
        /// </summary>
        private readonly Incap incap;
        private Color bulbColor;
        private Color selectedColor;
        private Color currentColor;
        private Color selectedTemplateColor;
        private int selectedTemplateColorTemperatue;
        private double currentColorTemperatue;

        public ColorSliderModel(Color color, int selectedColorTemperatue, IColorSliderStateChangedListener listener,
            string clusterId, string endpoint, Incap incap, bool isColorClusterSupport, bool isWhiteClusterSupport)
            : base(clusterId, endpoint)
        {
            this.listener = listener;
            this.incap = incap;
            // The bulb and current colours both start at the given colour. SelectedColor stays at
            // its default until the slider is used.
            bulbColor = color;
            currentColor = color;
            currentColorTemperatue = selectedColorTemperatue - MinColorTemperature;
            // Visibility is fixed at construction, and the separator shows only when both the
            // colour and white parts do.
            IscolorClusterVisible = isColorClusterSupport;
            IsWhiteClusterVisible = isWhiteClusterSupport;
            IsSeperatorVisible = isColorClusterSupport && isWhiteClusterSupport;
            // The six predefined colours and six white tones are fixed. Their names, hex values
            // and mired values come from PredefinedColoredTemplate.
            ListOfColors = new List<PredefinedTunnableModel>
            {
                new PredefinedTunnableModel { ColorName = PredefinedColoredTemplate.WARM_WHITE_NAME, ColorValue = Color.FromHex(PredefinedColoredTemplate.WARM_WHITE_COLOR) },
                new PredefinedTunnableModel { ColorName = PredefinedColoredTemplate.COLD_WHITE_NAME, ColorValue = Color.FromHex(PredefinedColoredTemplate.COLD_WHITE_COLOR) },
                new PredefinedTunnableModel { ColorName = PredefinedColoredTemplate.BLUE_NAME, ColorValue = Color.FromHex(PredefinedColoredTemplate.BLUE_COLOR) },
                new PredefinedTunnableModel { ColorName = PredefinedColoredTemplate.RED_NAME, ColorValue = Color.FromHex(PredefinedColoredTemplate.RED_COLOR) },
                new PredefinedTunnableModel { ColorName = PredefinedColoredTemplate.YELLOW_NAME, ColorValue = Color.FromHex(PredefinedColoredTemplate.YELLOW_COLOR) },
                new PredefinedTunnableModel { ColorName = PredefinedColoredTemplate.GREEN_NAME, ColorValue = Color.FromHex(PredefinedColoredTemplate.GREEN_COLOR) }
            };
            ListOfTemperatureColor = new List<PredefinedTunnableModel>
            {
                new PredefinedTunnableModel { ColorValue = Color.FromHex(PredefinedColoredTemplate.WHITE_TUNABLE_ONE), ColorTemperature = PredefinedColoredTemplate.WHITE_TUNABLE_COLOR_TEMP_ONE },
                new PredefinedTunnableModel { ColorValue = Color.FromHex(PredefinedColoredTemplate.WHITE_TUNABLE_TWO), ColorTemperature = PredefinedColoredTemplate.WHITE_TUNABLE_COLOR_TEMP_TWO },
                new PredefinedTunnableModel { ColorValue = Color.FromHex(PredefinedColoredTemplate.WHITE_TUNABLE_THREE), ColorTemperature = PredefinedColoredTemplate.WHITE_TUNABLE_COLOR_TEMP_THREE },
                new PredefinedTunnableModel { ColorValue = Color.FromHex(PredefinedColoredTemplate.WHITE_TUNABLE_FOUR), ColorTemperature = PredefinedColoredTemplate.WHITE_TUNABLE_COLOR_TEMP_FOUR },
                new PredefinedTunnableModel { ColorValue = Color.FromHex(PredefinedColoredTemplate.WHITE_TUNABLE_FIVE), ColorTemperature = PredefinedColoredTemplate.WHITE_TUNABLE_COLOR_TEMP_FIVE },
                new PredefinedTunnableModel { ColorValue = Color.FromHex(PredefinedColoredTemplate.WHITE_TUNABLE_SIX), ColorTemperature = PredefinedColoredTemplate.WHITE_TUNABLE_COLOR_TEMP_SIX }
            };
        }

        public List<PredefinedTunnableModel> ListOfColors { get; }
        public List<PredefinedTunnableModel> ListOfTemperatureColor { get; }
        public bool IscolorClusterVisible { get; }
        public bool IsWhiteClusterVisible { get; }
        public bool IsSeperatorVisible { get; }

        /// <summary>
        /// Shows the colour picked last, whether it came from the slider or from a predefined
        /// colour.
        /// </summary>
        public Color BulbColor
        {
            get => bulbColor;
            set => SetProperty(ref bulbColor, value);
        }

        /// <summary>
        /// Only the constructor and the binding set this; changing it does not notify the listener.
        /// </summary>
        public Color CurrentColor
        {
            get => currentColor;
            set => SetProperty(ref currentColor, value);
        }

        /// <summary>
        /// The colour picked on the colour slider.
        /// </summary>
        public Color SelectedColor
        {
            get => selectedColor;
            set
            {
                // SetProperty reports whether the value changed, so picking the colour already
                // selected neither changes the bulb nor calls the listener.
                if (SetProperty(ref selectedColor, value))
                {
                    BulbColor = value;
                    listener?.OnSelectedColorValueChanged(this, this, incap);
                }
            }
        }

        /// <summary>
        /// The predefined colour tapped.
        /// </summary>
        public Color SelectedTemplateColor
        {
            get => selectedTemplateColor;
            set
            {
                // There is no equality check here, so tapping the same predefined colour again
                // still calls the listener.
                selectedTemplateColor = value;
                BulbColor = value;
                OnPropertyChanged();
                listener?.OnColoredTemplateValueChanged(this, this, incap);
            }
        }

        /// <summary>
        /// The predefined white tone tapped, in mireds.
        /// </summary>
        public int SelectedTemplateColorTemperatue
        {
            get => selectedTemplateColorTemperatue;
            set
            {
                selectedTemplateColorTemperatue = value;
                // The slider position is moved before the listener runs, so ColorTemperature
                // already reads the tapped tone. For example, 250 mireds puts the slider at 97.
                CurrentColorTemperatue = value - MinColorTemperature;
                OnPropertyChanged();
                listener?.OnTemplateTemperatureValueChanged(this, this, incap);
            }
        }

        /// <summary>
        /// The position of the colour temperature slider (0..347).
        /// </summary>
        public double CurrentColorTemperatue
        {
            get => currentColorTemperatue;
            // Dragging only moves the position; the listener hears of it through SliderReleased.
            set => SetProperty(ref currentColorTemperatue, value);
        }

        /// <summary>
        /// The slider position in mireds.
        /// </summary>
        public int ColorTemperature => (int)currentColorTemperatue + MinColorTemperature;

        /// <summary>
        /// Called when the slider is let go, so the listener gets one call per drag instead of one
        /// per position change.
        /// </summary>
        public void SliderReleased()
        {
            listener?.OnSliderColorTemperatureValueChanged(this, this, incap);
        }
    }
}
