/*
 * Adds an extension that turns a lawn mower mode into a bottom-sheet picker entry for rule
 * editing. Each entry has a localized caption, a two-digit string code as its Value and the
 * original enum as its Tag.
 */
using ZenriDex.Resx;
using ZenriDex.Controls.BottomSheetControl;
using ZenriDex.Helper;
using static ZenriDex.Helper.Constants.DevicesGroup.BoschLawnMowerCluster;

namespace ZenriDex.ViewModels.Rule.Models
{
    public static class RuleLawnMowerModeWizard
    {
        /// <summary>
        /// Mow gives "01", Dock gives "02" and Pause gives "03". Any other enum value falls through
        /// to null, so callers must handle a missing entry.
        /// </summary>
        public static BottomSheetModel<string> ToRulePickerLawnMowerMode(this AvailableMowerModes value)
        {
            switch (value)
            {
                case AvailableMowerModes.Mow:
                    return new BottomSheetModel<string>
                    {
                        Caption = Helper.Helper.GetLocalizedString(nameof(AppResources.bosch_mow)),
                        Value = "01",
                        Tag = AvailableMowerModes.Mow
                    };

                case AvailableMowerModes.Dock:
                    return new BottomSheetModel<string>
                    {
                        Caption = Helper.Helper.GetLocalizedString(nameof(AppResources.bosch_return_to_dock)),
                        Value = "02",
                        Tag = AvailableMowerModes.Dock
                    };

                case AvailableMowerModes.Pause:
                    return new BottomSheetModel<string>
                    {
                        Caption = Helper.Helper.GetLocalizedString(nameof(AppResources.bosch_pause)),
                        Value = "03",
                        Tag = AvailableMowerModes.Pause
                    };
            }

            return null;
        }
    }
}
