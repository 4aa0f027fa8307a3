/*
 * Wraps a rule's notification action for the advanced rule wizard: it takes its message text and
 * metadata item from the grouped actions, falls back to the rule name when no text is stored, and
 * keeps SubTitle in step with the text. IsActionValid gates the wizard, and ToAction turns the
 * text into a single action JSON object.
 */
using ZenriDex.Resx;
using Newtonsoft.Json.Linq;
using ZenriDex.Data.MetaTables;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using System.Collections.Generic;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Rule.Models
{
    public class NotificationAdvancedRuleWizardActionUIModel : AdvancedRuleWizardActionUIModel
    {
        private AdvancedRuleWizardUIModel advancedRuleWizardUIModel;

        /// <summary>
        /// When there are several actions the loop keeps only the last one's text and metadata
        /// item. The NotificationText setter runs before that action's AdvancedRuleItem is fetched,
        /// so SubTitle is rebuilt again inside the if.
        /// </summary>
        public NotificationAdvancedRuleWizardActionUIModel(GroupedVariablesRuleWizard groupedVariables, AdvancedRuleWizardUIModel advancedRuleWizardUIModel) :
            base(groupedVariables.Actions, Constants.AdvancedRuleCategory.notification)
        {
            Caption = Helper.Helper.GetLocalizedString(nameof(AppResources.advance_rule_notification));
            SubCaption = Helper.Helper.GetLocalizedString(nameof(AppResources.advance_rule_command));
            this.advancedRuleWizardUIModel = advancedRuleWizardUIModel;

            foreach (var item in groupedVariables.Actions)
            {
                NotificationText = item.value != null ? item.value.ToString() : string.Empty;
                AdvancedRuleItem = DependencyService.Get<IMetaTablesService>().GetAdvancedRuleItem(item.advancedParamCategory, item.advancedParamId);
                if (AdvancedRuleItem != null)
                {
                    SubTitle = Helper.Helper.ConvertToSpansModel(Helper.Helper.GetLocalizedString(AdvancedRuleItem.body, AdvancedRuleItem.defaultBody), this, AdvancedRuleItem);
                }
            }

            // Empty or null stored text becomes the rule name, going through the setter so
            // SubTitle is refreshed too.
            if (string.IsNullOrEmpty(NotificationText))
            {
                NotificationText = advancedRuleWizardUIModel.RuleName;
            }
        }

        private string _notificationText;
        public string NotificationText
        {
            get => _notificationText;
            // Every assignment rebuilds SubTitle from the item's localized body, passing this
            // model. With no metadata item, SubTitle is left as it was.
            set
            {
                _notificationText = value;
                if (AdvancedRuleItem != null)
                {
                    SubTitle = Helper.Helper.ConvertToSpansModel(Helper.Helper.GetLocalizedString(AdvancedRuleItem.body, AdvancedRuleItem.defaultBody), this, AdvancedRuleItem);
                }
            }
        }

        /// <summary>
        /// Needs a non-null AdvancedRuleItem, which IsActionValid returning true guarantees. The
        /// "{VALUE}" placeholder is filled in, then the param id and the current text are written
        /// over the result.
        /// </summary>
        public override IList<JObject> ToAction()
        {
            var param = AdvancedRuleItem.GetParamByAdvancedParamCategory("notification");
            var jObject = Helper.Helper.ReplaceRuleJsonAttributeValue(param, null, null, "{VALUE}");
            jObject[Constants.JObjectConstants.ParamId] = param.id;
            jObject[Constants.JObjectConstants.Value] = NotificationText;

            return new List<JObject> { jObject };
        }

        /// <summary>
        /// Valid only when a metadata item exists, it has at least one param, and the text is not
        /// empty. A null params list gives null from ?., and null &gt; 0 is false, so it counts as
        /// invalid.
        /// </summary>
        public override bool IsActionValid()
        {
            var isValid = true;

            if (AdvancedRuleItem != null)
            {
                if (AdvancedRuleItem.@params?.Count > 0)
                {
                    isValid = !string.IsNullOrEmpty(NotificationText);
                }
                else
                {
                    isValid = false;
                }
            }
            else
            {
                isValid = false;
            }

            return isValid;
        }
    }
}
