/*
 * Helpers that build device images from the meta tables and the value lists of bottom-sheet
 * pickers.
 */
using System.Collections.ObjectModel;
using Xamarin.Forms;
using ZenriDex.Controls.BottomSheetControl;
using ZenriDex.Data.MetaTables;
using ZenriDex.Models.Responses;

namespace ZenriDex.Helper
{
    public static partial class Helper
    {
        /// <summary>
        /// The device's images from its meta-table entry: [0] the list icon (icon_a when active,
        /// icon_b when not, when the entry has both and useState is set; else icon), [1] the
        /// plain icon. A device the meta tables don't know gets the under-construction icon.
        /// </summary>
        public static ImageSource[] GetImage(bool isActive, DeviceReportDatum device, bool useState = true)
        {
            var entry = DependencyService.Get<IMetaTablesService>().GetDalrofenMetaTableEntry(device?.dalrofenId);
            if (entry == null)
            {
                var unknown = GetSvgImageSource("di_under_construction_b.svg");
                return new[] { unknown, unknown };
            }

            var icon = GetSvgImageSource(entry.icon + ".svg");
            if (useState && !string.IsNullOrEmpty(entry.icon_a) && !string.IsNullOrEmpty(entry.icon_b))
            {
                return new[] { GetSvgImageSource((isActive ? entry.icon_a : entry.icon_b) + ".svg"), icon };
            }
            return new[] { icon, icon };
        }

        private static ObservableCollection<BottomSheetModel<string>> PopulateValues(int min, int max)
        {
            var values = new ObservableCollection<BottomSheetModel<string>>();
            for (int value = min; value <= max; value++)
            {
                values.Add(new BottomSheetModel<string> { Caption = value.ToString(), Value = value.ToString() });
            }
            return values;
        }

        /// <summary>
        /// Fan speed levels from min to max.
        /// </summary>
        public static ObservableCollection<BottomSheetModel<string>> PopulateSpeedValues(int min, int max) => PopulateValues(min, max);

        /// <summary>
        /// Pet feeder portions, 1 to 12.
        /// </summary>
        public static ObservableCollection<BottomSheetModel<string>> SetFeedPortionPicker() => PopulateValues(1, 12);
    }
}
