/*
 * Extension method that turns a door state into a picker entry. Open, closed and locked each get a
 * fixed localized title key, the state's integer passed to GetHexFromInt with width 4 as Value,
 * and the state itself. Any other value gives an entry marked open with no title or value.
 */
using static ZenriDex.Helper.Constants.DevicesGroup.HomeConnectCluster;

namespace ZenriDex.ViewModels.Rule.Models
{
    public static class AdvancedRuleWizardRuleDoorState
    {
        public static DeviceAdvancedRuleWizardActionUIModel.AdvancedRuleWizardRulePickerApplianceDoorState ToAdvancedRuleWizardRulePickerDoorState(
             this DoorStateEnum value)
        {
            // Unlike the operation-state mapping, these title keys are fixed strings rather than
            // built from the integer value.
            if (DoorStateEnum.open == value)
            {
                return new DeviceAdvancedRuleWizardActionUIModel.AdvancedRuleWizardRulePickerApplianceDoorState
                {
                    Title = Helper.Helper.GetLocalizedString("homeconnect_door_state_open"),
                    Value = Helper.Helper.GetHexFromInt((int)DoorStateEnum.open, 4),
                    DoorStateEnum = DoorStateEnum.open
                };
            }
            else if (DoorStateEnum.closed == value)
            {
                return new DeviceAdvancedRuleWizardActionUIModel.AdvancedRuleWizardRulePickerApplianceDoorState
                {
                    Title = Helper.Helper.GetLocalizedString("homeconnect_door_state_closed"),
                    Value = Helper.Helper.GetHexFromInt((int)DoorStateEnum.closed, 4),
                    DoorStateEnum = DoorStateEnum.closed
                };
            }
            else if (DoorStateEnum.locked == value)
            {
                return new DeviceAdvancedRuleWizardActionUIModel.AdvancedRuleWizardRulePickerApplianceDoorState
                {
                    Title = Helper.Helper.GetLocalizedString("homeconnect_door_state_locked"),
                    Value = Helper.Helper.GetHexFromInt((int)DoorStateEnum.locked, 4),
                    DoorStateEnum = DoorStateEnum.locked
                };
            }

            // Fallback for values outside the three handled states. It differs from the real open
            // entry only in the unset Title and Value.
            return new DeviceAdvancedRuleWizardActionUIModel.AdvancedRuleWizardRulePickerApplianceDoorState
            {
                DoorStateEnum = DoorStateEnum.open
            };
        }
    }
}
