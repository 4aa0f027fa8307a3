/*
 * The device entries of the rule wizard: a device fact (check) and a device command (action).
 * Each is built from the saved checks or actions of one advanced rule item and one device
 * endpoint, or empty when the user adds it (the device is then chosen on the device page). The
 * values the user gave the item's params are kept by param id. Saving expands every param's
 * ruleJson with the device ({MAC}), the endpoint ({EP}) and the param's value ({VALUE}).
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using ZenriDex.Data.Device;
using ZenriDex.Data.MetaTables;
using ZenriDex.Models.Responses;
using Xamarin.Forms;
using static ZenriDex.Helper.Constants;
using static ZenriDex.Helper.Constants.DevicesGroup.HomeConnectCluster;
using static ZenriDex.Helper.Constants.DevicesGroup.Z_Wave_ThermostatCluster;

namespace ZenriDex.ViewModels.Rule.Models
{
    internal static class DeviceAdvancedRuleWizardItem
    {
        /// <summary>
        /// The list entry of a device endpoint, or null when the device is unknown.
        /// </summary>
        public static DevicesWithMulEp GetDevice(string deviceId, string endpoint)
        {
            var device = deviceId == null ? null : DependencyService.Get<IDeviceService>().GetDevice(deviceId);
            if (device == null)
            {
                return null;
            }
            var ep = device.endpoints?.FirstOrDefault(e => e.endpoint == endpoint);
            return new DevicesWithMulEp
            {
                deviceId = device.id,
                deviceName = device.name,
                deviceType = device.device_type,
                dalrofenId = device.dalrofenId,
                endpoint = endpoint,
                endpointName = ep?.endpointName
            };
        }

        public static IList<JObject> Expand(GAdvancedRuleItem item, DevicesWithMulEp device, IDictionary<string, object> paramValues)
        {
            var result = new List<JObject>();
            foreach (var param in item.@params)
            {
                var json = Helper.Helper.ReplaceRuleJsonAttributeValue(param, null, device.deviceId, EditRulePageConst.defaultDeviceId);
                Helper.Helper.ModifyRuleJsonAttributeValue(json, null, device.endpoint, EditRulePageConst.defaultEndPoint);
                if (paramValues.TryGetValue(param.id, out var value) && value != null)
                {
                    Helper.Helper.ModifyRuleJsonAttributeValue(json, null, JToken.FromObject(value), EditRulePageConst.VALUE);
                }
                json[JObjectConstants.ParamId] = param.id;
                result.Add(json);
            }
            return result;
        }
    }

    public class DeviceAdvancedRuleWizardCheckUIModel : AdvancedRuleWizardCheckUIModel
    {
        private DevicesWithMulEp device;

        public DeviceAdvancedRuleWizardCheckUIModel(GroupedVariablesRuleWizard groupedVariables)
            : base(groupedVariables.Checks, AdvancedRuleCategory.device)
        {
            Caption = Helper.Helper.GetLocalizedString("advance_rule_device");
            SubCaption = Helper.Helper.GetLocalizedString("advance_rule_fact");
            foreach (var check in groupedVariables.Checks)
            {
                AdvancedRuleItem = DependencyService.Get<IMetaTablesService>().GetAdvancedRuleItem(check.advancedParamCategory, check.advancedParamId);
                Device = Device ?? DeviceAdvancedRuleWizardItem.GetDevice(check.deviceId, check.endpoint);
                if (check.paramId != null)
                {
                    ParamValues[check.paramId] = check.paramValue;
                }
            }
            if (AdvancedRuleItem != null)
            {
                SubTitle = Helper.Helper.ConvertToSpansModel(Helper.Helper.GetLocalizedString(AdvancedRuleItem.body, AdvancedRuleItem.defaultBody), this, AdvancedRuleItem);
            }
        }

        public DevicesWithMulEp Device
        {
            get => device;
            set
            {
                device = value;
                Title = value?.deviceName;
                OnPropertyChanged(nameof(Device));
            }
        }

        /// <summary>
        /// The values given to the item's params, by param id.
        /// </summary>
        public IDictionary<string, object> ParamValues { get; } = new Dictionary<string, object>();

        public override bool IsCheckValid()
        {
            return AdvancedRuleItem?.@params?.Count > 0 && Device != null;
        }

        public override IList<JObject> ToCheck()
        {
            return DeviceAdvancedRuleWizardItem.Expand(AdvancedRuleItem, Device, ParamValues);
        }
    }

    public class DeviceAdvancedRuleWizardActionUIModel : AdvancedRuleWizardActionUIModel
    {
        private DevicesWithMulEp device;
        private Color selectedColor;
        private bool isColorTemperature;

        public DeviceAdvancedRuleWizardActionUIModel(GroupedVariablesRuleWizard groupedVariables)
            : base(groupedVariables.Actions, AdvancedRuleCategory.device_action)
        {
            Caption = Helper.Helper.GetLocalizedString("advance_rule_device");
            SubCaption = Helper.Helper.GetLocalizedString("advance_rule_command");
            foreach (var action in groupedVariables.Actions)
            {
                AdvancedRuleItem = DependencyService.Get<IMetaTablesService>().GetAdvancedRuleItem(action.advancedParamCategory, action.advancedParamId);
                Device = Device ?? DeviceAdvancedRuleWizardItem.GetDevice(action.deviceId, action.endpoint);
                if (action.paramId != null)
                {
                    ParamValues[action.paramId] = action.value;
                }
            }
            if (AdvancedRuleItem != null)
            {
                SubTitle = Helper.Helper.ConvertToSpansModel(Helper.Helper.GetLocalizedString(AdvancedRuleItem.body, AdvancedRuleItem.defaultBody), this, AdvancedRuleItem);
                foreach (var param in AdvancedRuleItem.@params.Where(p => ParamValues.ContainsKey(p.id)).ToList())
                {
                    SetParamValue(param, ParamValues[param.id]);
                }
            }
        }

        public DevicesWithMulEp Device
        {
            get => device;
            set
            {
                device = value;
                Title = value?.deviceName;
                OnPropertyChanged(nameof(Device));
            }
        }

        /// <summary>
        /// The colour picked for a colour command.
        /// </summary>
        public Color SelectedColor
        {
            get => selectedColor;
            set
            {
                selectedColor = value;
                OnPropertyChanged(nameof(SelectedColor));
            }
        }

        /// <summary>
        /// True when the command sets a colour temperature rather than a colour.
        /// </summary>
        public bool IsColorTemperature
        {
            get => isColorTemperature;
            set
            {
                isColorTemperature = value;
                OnPropertyChanged(nameof(IsColorTemperature));
            }
        }

        /// <summary>
        /// The values given to the item's params, by param id.
        /// </summary>
        public IDictionary<string, object> ParamValues { get; } = new Dictionary<string, object>();

        /// <summary>
        /// Keeps the value given to a param and shows it in the subtitle (a dim level, kept in hex, in percent).
        /// </summary>
        public void SetParamValue(Param param, object value)
        {
            ParamValues[param.id] = value;
            UpdateParamValue(param.category, string.Equals(param.category, "dim_level") ? $"{Helper.Helper.GetIntFromHex(value?.ToString()) / 2.55:0}" + Helper.Helper.GetLocalizedString("percent") : value?.ToString());
        }

        public override bool IsActionValid()
        {
            return AdvancedRuleItem?.@params?.Count > 0 && Device != null
                && !ToAction().Any(json => json.Descendants().OfType<JValue>().Any(token => Equals(token.Value, EditRulePageConst.VALUE)));
        }

        public override IList<JObject> ToAction()
        {
            return DeviceAdvancedRuleWizardItem.Expand(AdvancedRuleItem, Device, ParamValues);
        }

        /// <summary>
        /// An entry of a value picker: the shown title and the value written into the rule.
        /// </summary>
        public class AdvancedRuleWizardRulePicker
        {
            public string Title { get; set; }
            public string Value { get; set; }
        }

        public class AdvancedRuleWizardRulePickerApplianceModes : AdvancedRuleWizardRulePicker
        {
            public AvailableOperationEnum AvailableOperatioStateEnum { get; set; }
        }

        public class AdvancedRuleWizardRulePickerApplianceDoorState : AdvancedRuleWizardRulePicker
        {
            public DoorStateEnum DoorStateEnum { get; set; }
        }

        public class AdvancedRuleWizardRulePickerThermostatMode : AdvancedRuleWizardRulePicker
        {
            public ThermostatSupportedModes ThermostatSupportedModesEnum { get; set; }
        }

        public class AdvancedRuleWizardRulePickerLawnMowerMode : AdvancedRuleWizardRulePicker
        {
            public DevicesGroup.BoschLawnMowerCluster.AvailableMowerModes AvailableMowerModesEnum { get; set; }
        }

        public class AdvancedRuleWizardRulePickerLawnMowerState : AdvancedRuleWizardRulePicker
        {
            public DevicesGroup.BoschLawnMowerCluster.AvailableMowerStates AvailableMowerStatesEnum { get; set; }
        }
    }
}
