/*
 * Models a virtual-device command step in the advanced rule wizard. The constructor looks up each
 * grouped action's rule item in the meta tables and shows its localized body as spans.
 * IsActionValid checks that the looked-up item has parameters, and ToAction turns its
 * virtual-device parameter into one JSON action.
 */
using Newtonsoft.Json.Linq;
using ZenriDex.Data.MetaTables;
using static ZenriDex.Helper.Constants;
using ZenriDex.Models.Responses;
using System.Collections.Generic;
using Xamarin.Forms;
using static ZenriDex.Helper.Helper;

namespace ZenriDex.ViewModels.Rule.Models
{
    public class DeviceTypeAdvancedRuleWizardActionUIModel : AdvancedRuleWizardActionUIModel
    {
        public DeviceTypeAdvancedRuleWizardActionUIModel(GroupedVariablesRuleWizard groupedVariables) : base(groupedVariables.Actions, AdvancedRuleCategory.virtual_device)
        {
            Caption = GetLocalizedString("advance_rule_virtual_device");
            SubCaption = GetLocalizedString("advance_rule_command");
            foreach (var action in groupedVariables.Actions)
            {
                // AdvancedRuleItem is overwritten on each pass, so after the loop it holds the
                // lookup for the last action.
                AdvancedRuleItem = DependencyService.Get<IMetaTablesService>().GetAdvancedRuleItem(action.advancedParamCategory, action.advancedParamId);
                if (AdvancedRuleItem != null)
                {
                    this.SubTitle = ConvertToSpansModel(GetLocalizedString(AdvancedRuleItem.body, AdvancedRuleItem.defaultBody), this, AdvancedRuleItem);
                }
            }
        }

        public override bool IsActionValid()
        {
            // A null params list makes the comparison lifted-null, which yields false.
            return AdvancedRuleItem != null && AdvancedRuleItem.@params?.Count > 0;
        }

        public override IList<JObject> ToAction()
        {
            Param cmdParam = AdvancedRuleItem.GetParamByAdvancedParamCategory(AdvancedRuleCategory.virtual_device.ToString());
            // "{VALUE}" is passed as the placeholder text for the command value.
            var deviceCmdJObject = ReplaceRuleJsonAttributeValue(cmdParam, null, null, "{VALUE}");
            deviceCmdJObject[JObjectConstants.ParamId] = cmdParam.id;

            return new List<JObject>() { deviceCmdJObject };
        }
    }
}
