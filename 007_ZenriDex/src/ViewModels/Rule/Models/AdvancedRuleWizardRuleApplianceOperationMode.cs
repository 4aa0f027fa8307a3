/*
 * Extension method that turns an appliance operation state into the picker entry shown by the
 * device-action wizard. For each of nine known states it builds a new entry whose Title is the
 * localized string under "appliance_notification_" plus the state's integer value. Its Value is
 * that integer passed to GetHexFromInt with width 4, and its enum field is the state itself. Any
 * other value yields a bare entry marked Inactive.
 */
using static ZenriDex.Helper.Constants.DevicesGroup.HomeConnectCluster;

namespace ZenriDex.ViewModels.Rule.Models
{
    public static class AdvancedRuleWizardRuleApplianceOperationMode
    {
        /// <summary>
        /// Called as value.ToAdvancedRuleWizardRulePickerApplianceOperationMode(). Each call
        /// returns a new object, so a caller can change the result without touching entries
        /// returned earlier.
        /// </summary>
        public static DeviceAdvancedRuleWizardActionUIModel.AdvancedRuleWizardRulePickerApplianceModes ToAdvancedRuleWizardRulePickerApplianceOperationMode(
             this AvailableOperationEnum value)
        {
            // Example of the key: a state whose integer value is N reads the localized string
            // "appliance_notification_N".
            if(AvailableOperationEnum.Inactive == value)
            {
                // This Inactive entry has its title and hex value set, unlike the fallback at the
                // end, which leaves both unset.
                return new DeviceAdvancedRuleWizardActionUIModel.AdvancedRuleWizardRulePickerApplianceModes
                {
                    Title = Helper.Helper.GetLocalizedString("appliance_notification_" + ((int)AvailableOperationEnum.Inactive).ToString()),
                    Value = Helper.Helper.GetHexFromInt((int)AvailableOperationEnum.Inactive, 4),
                    AvailableOperatioStateEnum = AvailableOperationEnum.Inactive
                };
            }
            else if (AvailableOperationEnum.Ready == value)
            {
                // Ready follows the same pattern: the key and the hex value both come from the
                // enum's integer value.
                return new DeviceAdvancedRuleWizardActionUIModel.AdvancedRuleWizardRulePickerApplianceModes
                {
                    Title = Helper.Helper.GetLocalizedString("appliance_notification_" + ((int)AvailableOperationEnum.Ready).ToString()),
                    Value = Helper.Helper.GetHexFromInt((int)AvailableOperationEnum.Ready, 4),
                    AvailableOperatioStateEnum = AvailableOperationEnum.Ready
                };
            }
            else if (AvailableOperationEnum.DelayedStart == value)
            {
                // For DelayedStart, the casts use the constant named in the branch, which equals
                // value at this point.
                return new DeviceAdvancedRuleWizardActionUIModel.AdvancedRuleWizardRulePickerApplianceModes
                {
                    Title = Helper.Helper.GetLocalizedString("appliance_notification_" + ((int)AvailableOperationEnum.DelayedStart).ToString()),
                    Value = Helper.Helper.GetHexFromInt((int)AvailableOperationEnum.DelayedStart, 4),
                    AvailableOperatioStateEnum = AvailableOperationEnum.DelayedStart
                };
            }
            else if (AvailableOperationEnum.Run == value)
            {
                // The Run entry is built the same way as the others.
                return new DeviceAdvancedRuleWizardActionUIModel.AdvancedRuleWizardRulePickerApplianceModes
                {
                    Title = Helper.Helper.GetLocalizedString("appliance_notification_" + ((int)AvailableOperationEnum.Run).ToString()),
                    Value = Helper.Helper.GetHexFromInt((int)AvailableOperationEnum.Run, 4),
                    AvailableOperatioStateEnum = AvailableOperationEnum.Run
                };
            }
            else if (AvailableOperationEnum.Pause == value)
            {
                // The Pause entry is built the same way.
                return new DeviceAdvancedRuleWizardActionUIModel.AdvancedRuleWizardRulePickerApplianceModes
                {
                    Title = Helper.Helper.GetLocalizedString("appliance_notification_" + ((int)AvailableOperationEnum.Pause).ToString()),
                    Value = Helper.Helper.GetHexFromInt((int)AvailableOperationEnum.Pause, 4),
                    AvailableOperatioStateEnum = AvailableOperationEnum.Pause
                };
            }
            else if (AvailableOperationEnum.ActionRequired == value)
            {
                // The ActionRequired entry is built the same way.
                return new DeviceAdvancedRuleWizardActionUIModel.AdvancedRuleWizardRulePickerApplianceModes
                {
                    Title = Helper.Helper.GetLocalizedString("appliance_notification_" + ((int)AvailableOperationEnum.ActionRequired).ToString()),
                    Value = Helper.Helper.GetHexFromInt((int)AvailableOperationEnum.ActionRequired, 4),
                    AvailableOperatioStateEnum = AvailableOperationEnum.ActionRequired
                };
            }
            else if (AvailableOperationEnum.Finished == value)
            {
                // The Finished entry is built the same way.
                return new DeviceAdvancedRuleWizardActionUIModel.AdvancedRuleWizardRulePickerApplianceModes
                {
                    Title = Helper.Helper.GetLocalizedString("appliance_notification_" + ((int)AvailableOperationEnum.Finished).ToString()),
                    Value = Helper.Helper.GetHexFromInt((int)AvailableOperationEnum.Finished, 4),
                    AvailableOperatioStateEnum = AvailableOperationEnum.Finished
                };
            }
            else if (AvailableOperationEnum.Error == value)
            {
                // The Error entry is built the same way.
                return new DeviceAdvancedRuleWizardActionUIModel.AdvancedRuleWizardRulePickerApplianceModes
                {
                    Title = Helper.Helper.GetLocalizedString("appliance_notification_" + ((int)AvailableOperationEnum.Error).ToString()),
                    Value = Helper.Helper.GetHexFromInt((int)AvailableOperationEnum.Error, 4),
                    AvailableOperatioStateEnum = AvailableOperationEnum.Error
                };
            }
            else if (AvailableOperationEnum.Aborting == value)
            {
                // Aborting is the last state that gets a picker label.
                return new DeviceAdvancedRuleWizardActionUIModel.AdvancedRuleWizardRulePickerApplianceModes
                {
                    Title = Helper.Helper.GetLocalizedString("appliance_notification_" + ((int)AvailableOperationEnum.Aborting).ToString()),
                    Value = Helper.Helper.GetHexFromInt((int)AvailableOperationEnum.Aborting, 4),
                    AvailableOperatioStateEnum = AvailableOperationEnum.Aborting
                };
            }

            // Reached for any value outside the nine branches, such as an undefined integer cast
            // to the enum. Title and Value stay at their defaults and the state reads Inactive, so
            // by the enum alone this entry looks the same as a real Inactive choice.
            return new DeviceAdvancedRuleWizardActionUIModel.AdvancedRuleWizardRulePickerApplianceModes
            {
                AvailableOperatioStateEnum = AvailableOperationEnum.Inactive
            };
        }
    }
}
