/*
 * Holds one row of the advanced settings list: a visibility flag, its localized name and a
 * right-arrow icon loaded from SVG.
 */
using ZenriDex.Helper;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Gateways
{
    public class AdvancedSettingsListModel
    {
        public bool Visibility { get; set; }
        public string SettingsName { get; set; }
        public ImageSource ArrowIcon { get; set; } = Helper.Helper.GetSvgImageSource("list_arrowright.svg");
    }
}
