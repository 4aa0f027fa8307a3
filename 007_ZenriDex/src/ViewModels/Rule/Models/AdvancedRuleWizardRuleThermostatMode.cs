/*
 * Extension method that turns a thermostat mode into the picker entry for the device-action
 * wizard. Each handled mode gets a new entry whose Title is the localized string under
 * "thermostate_mode_" plus a suffix. Its Value is the mode's integer passed to GetHexFromInt with
 * width 2, half the width used for appliance and door states, and its enum field is the mode
 * itself. Most suffixes are the lowercased enum member name, but HEAT and COOL use fixed "heating"
 * and "cooling" keys. Unlisted values, NONE included, give an entry marked NONE with no title or
 * value.
 */
using System;
using static ZenriDex.Helper.Constants.DevicesGroup.Z_Wave_ThermostatCluster;

namespace ZenriDex.ViewModels.Rule.Models
{
    public static class AdvancedRuleWizardRuleThermostatMode
    {
        public static DeviceAdvancedRuleWizardActionUIModel.AdvancedRuleWizardRulePickerThermostatMode ToAdvancedRuleWizardRulePickerThermostatMode(
             this ThermostatSupportedModes value)
        {
            // Every case returns its own new object, so no case falls through and callers never
            // share an instance.
            switch (value)
            {
                // Enum.GetName returns "OFF", which is lowercased to "off", so the key looked up
                // is "thermostate_mode_off".
                case ThermostatSupportedModes.OFF:
                    return new DeviceAdvancedRuleWizardActionUIModel.AdvancedRuleWizardRulePickerThermostatMode
                    {
                        Title = Helper.Helper.GetLocalizedString("thermostate_mode_" + Enum.GetName(typeof(ThermostatSupportedModes), ThermostatSupportedModes.OFF).ToLower()),
                        Value = Helper.Helper.GetHexFromInt((int)ThermostatSupportedModes.OFF, 2),
                        ThermostatSupportedModesEnum = ThermostatSupportedModes.OFF
                    };
                // HEAT uses the fixed key "thermostate_mode_heating", not the
                // "thermostate_mode_heat" that its name would give.
                case ThermostatSupportedModes.HEAT:
                    return new DeviceAdvancedRuleWizardActionUIModel.AdvancedRuleWizardRulePickerThermostatMode
                    {
                        Title = Helper.Helper.GetLocalizedString("thermostate_mode_heating"),
                        Value = Helper.Helper.GetHexFromInt((int)ThermostatSupportedModes.HEAT, 2),
                        ThermostatSupportedModesEnum = ThermostatSupportedModes.HEAT
                    };
                // Likewise, COOL reads "thermostate_mode_cooling" rather than a key built from its
                // name.
                case ThermostatSupportedModes.COOL:
                    return new DeviceAdvancedRuleWizardActionUIModel.AdvancedRuleWizardRulePickerThermostatMode
                    {
                        Title = Helper.Helper.GetLocalizedString("thermostate_mode_cooling"),
                        Value = Helper.Helper.GetHexFromInt((int)ThermostatSupportedModes.COOL, 2),
                        ThermostatSupportedModesEnum = ThermostatSupportedModes.COOL
                    };
                // AUTO becomes "thermostate_mode_auto"; because the key is built from the member
                // name, renaming this enum member changes the key looked up.
                case ThermostatSupportedModes.AUTO:
                    return new DeviceAdvancedRuleWizardActionUIModel.AdvancedRuleWizardRulePickerThermostatMode
                    {
                        Title = Helper.Helper.GetLocalizedString("thermostate_mode_" + Enum.GetName(typeof(ThermostatSupportedModes), ThermostatSupportedModes.AUTO).ToLower()),
                        Value = Helper.Helper.GetHexFromInt((int)ThermostatSupportedModes.AUTO, 2),
                        ThermostatSupportedModesEnum = ThermostatSupportedModes.AUTO
                    };
                // AUXILIARY reads "thermostate_mode_auxiliary"; its Value is the member's integer
                // formatted with width 2.
                case ThermostatSupportedModes.AUXILIARY:
                    return new DeviceAdvancedRuleWizardActionUIModel.AdvancedRuleWizardRulePickerThermostatMode
                    {
                        Title = Helper.Helper.GetLocalizedString("thermostate_mode_" + Enum.GetName(typeof(ThermostatSupportedModes), ThermostatSupportedModes.AUXILIARY).ToLower()),
                        Value = Helper.Helper.GetHexFromInt((int)ThermostatSupportedModes.AUXILIARY, 2),
                        ThermostatSupportedModesEnum = ThermostatSupportedModes.AUXILIARY
                    };
                // RESUME reads "thermostate_mode_resume".
                case ThermostatSupportedModes.RESUME:
                    return new DeviceAdvancedRuleWizardActionUIModel.AdvancedRuleWizardRulePickerThermostatMode
                    {
                        Title = Helper.Helper.GetLocalizedString("thermostate_mode_" + Enum.GetName(typeof(ThermostatSupportedModes), ThermostatSupportedModes.RESUME).ToLower()),
                        Value = Helper.Helper.GetHexFromInt((int)ThermostatSupportedModes.RESUME, 2),
                        ThermostatSupportedModesEnum = ThermostatSupportedModes.RESUME
                    };
                // FAN reads "thermostate_mode_fan".
                case ThermostatSupportedModes.FAN:
                    return new DeviceAdvancedRuleWizardActionUIModel.AdvancedRuleWizardRulePickerThermostatMode
                    {
                        Title = Helper.Helper.GetLocalizedString("thermostate_mode_" + Enum.GetName(typeof(ThermostatSupportedModes), ThermostatSupportedModes.FAN).ToLower()),
                        Value = Helper.Helper.GetHexFromInt((int)ThermostatSupportedModes.FAN, 2),
                        ThermostatSupportedModesEnum = ThermostatSupportedModes.FAN
                    };
                // FURNACE reads "thermostate_mode_furnace".
                case ThermostatSupportedModes.FURNACE:
                    return new DeviceAdvancedRuleWizardActionUIModel.AdvancedRuleWizardRulePickerThermostatMode
                    {
                        Title = Helper.Helper.GetLocalizedString("thermostate_mode_" + Enum.GetName(typeof(ThermostatSupportedModes), ThermostatSupportedModes.FURNACE).ToLower()),
                        Value = Helper.Helper.GetHexFromInt((int)ThermostatSupportedModes.FURNACE, 2),
                        ThermostatSupportedModesEnum = ThermostatSupportedModes.FURNACE
                    };
                // DRY reads "thermostate_mode_dry".
                case ThermostatSupportedModes.DRY:
                    return new DeviceAdvancedRuleWizardActionUIModel.AdvancedRuleWizardRulePickerThermostatMode
                    {
                        Title = Helper.Helper.GetLocalizedString("thermostate_mode_" + Enum.GetName(typeof(ThermostatSupportedModes), ThermostatSupportedModes.DRY).ToLower()),
                        Value = Helper.Helper.GetHexFromInt((int)ThermostatSupportedModes.DRY, 2),
                        ThermostatSupportedModesEnum = ThermostatSupportedModes.DRY
                    };
                // MOIST reads "thermostate_mode_moist".
                case ThermostatSupportedModes.MOIST:
                    return new DeviceAdvancedRuleWizardActionUIModel.AdvancedRuleWizardRulePickerThermostatMode
                    {
                        Title = Helper.Helper.GetLocalizedString("thermostate_mode_" + Enum.GetName(typeof(ThermostatSupportedModes), ThermostatSupportedModes.MOIST).ToLower()),
                        Value = Helper.Helper.GetHexFromInt((int)ThermostatSupportedModes.MOIST, 2),
                        ThermostatSupportedModesEnum = ThermostatSupportedModes.MOIST
                    };
                // DISINFECTION reads "thermostate_mode_disinfection".
                case ThermostatSupportedModes.DISINFECTION:
                    return new DeviceAdvancedRuleWizardActionUIModel.AdvancedRuleWizardRulePickerThermostatMode
                    {
                        Title = Helper.Helper.GetLocalizedString("thermostate_mode_" + Enum.GetName(typeof(ThermostatSupportedModes), ThermostatSupportedModes.DISINFECTION).ToLower()),
                        Value = Helper.Helper.GetHexFromInt((int)ThermostatSupportedModes.DISINFECTION, 2),
                        ThermostatSupportedModesEnum = ThermostatSupportedModes.DISINFECTION
                    };
                // STANDBY reads "thermostate_mode_standby" and is the last mode that gets a picker
                // label.
                case ThermostatSupportedModes.STANDBY:
                    return new DeviceAdvancedRuleWizardActionUIModel.AdvancedRuleWizardRulePickerThermostatMode
                    {
                        Title = Helper.Helper.GetLocalizedString("thermostate_mode_" + Enum.GetName(typeof(ThermostatSupportedModes), ThermostatSupportedModes.STANDBY).ToLower()),
                        Value = Helper.Helper.GetHexFromInt((int)ThermostatSupportedModes.STANDBY, 2),
                        ThermostatSupportedModesEnum = ThermostatSupportedModes.STANDBY
                    };
                // Covers NONE and any value not listed above. Title and Value are left at their
                // defaults, so callers can recognise an unmapped mode by
                // ThermostatSupportedModesEnum being NONE.
                default:
                    return new DeviceAdvancedRuleWizardActionUIModel.AdvancedRuleWizardRulePickerThermostatMode
                    {
                         ThermostatSupportedModesEnum = ThermostatSupportedModes.NONE
                    };
            }
        }
    }
}
