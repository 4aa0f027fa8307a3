/*
 * Holds one tunable-light preset: a display name, a Xamarin.Forms Color, and an integer colour
 * temperature that nothing here range-checks.
 */
using Xamarin.Forms;

namespace ZenriDex.Models.PredefinedTemplateModel
{
    public class PredefinedTunnableModel
    {
        public string ColorName { get; set; }
        public Color ColorValue { get; set; }
        public int ColorTemperature { get; set; }
    }
}
