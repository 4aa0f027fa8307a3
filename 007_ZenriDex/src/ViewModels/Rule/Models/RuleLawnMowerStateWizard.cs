/*
 * Adds an extension that turns a lawn mower state into a bottom-sheet picker entry for rule
 * conditions. It matches the mode mapping's codes and reuses the same caption resources: InLawn
 * shows the mow caption, InDock the return-to-dock caption and Paused the pause caption.
 */
using ZenriDex.Resx;
using ZenriDex.Controls.BottomSheetControl;
using ZenriDex.Helper;
using static ZenriDex.Helper.Constants.DevicesGroup.BoschLawnMowerCluster;

namespace ZenriDex.ViewModels.Rule.Models
{
    public static class RuleLawnMowerStateWizard
    {
        /// <summary>
        /// InLawn gives "01", InDock gives "02" and Paused gives "03", with the enum kept in Tag so
        /// a selection can be mapped back. Unlisted states return null.
        /// </summary>
        public static BottomSheetModel<string> ToRulePickerLawnMowerState(this AvailableMowerStates value)
        {
            switch (value)
            {
                case AvailableMowerStates.InLawn:
                    return new BottomSheetModel<string>
                    {
                        Caption = Helper.Helper.GetLocalizedString(nameof(AppResources.bosch_mow)),
                        Value = "01",
                        Tag = AvailableMowerStates.InLawn
                    };

                case AvailableMowerStates.InDock:
                    return new BottomSheetModel<string>
                    {
                        Caption = Helper.Helper.GetLocalizedString(nameof(AppResources.bosch_return_to_dock)),
                        Value = "02",
                        Tag = AvailableMowerStates.InDock
                    };

                case AvailableMowerStates.Paused:
                    return new BottomSheetModel<string>
                    {
                        Caption = Helper.Helper.GetLocalizedString(nameof(AppResources.bosch_pause)),
                        Value = "03",
                        Tag = AvailableMowerStates.Paused
                    };
            }

            return null;
        }
    }
}
