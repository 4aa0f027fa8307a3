/*
 * The gateway command and scene entries of the rule wizard's actions, built like the
 * notification entry: the advanced rule item comes from the saved actions, and the values the
 * user gave its params (picked on the value pickers page; for a scene: the scene id) are kept by
 * param id and written into each param's ruleJson ({VALUE}) on saving.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using ZenriDex.Data.Gateway;
using ZenriDex.Data.MetaTables;
using ZenriDex.Data.Rules;
using ZenriDex.Models.Responses;
using Xamarin.Forms;
using static ZenriDex.Helper.Constants;

namespace ZenriDex.ViewModels.Rule.Models
{
    public class GatewayAdvancedRuleWizardActionUIModel : AdvancedRuleWizardActionUIModel
    {
        public GatewayAdvancedRuleWizardActionUIModel(GroupedVariablesRuleWizard groupedVariables)
            : base(groupedVariables.Actions, AdvancedRuleCategory.gateway)
        {
            Caption = Helper.Helper.GetLocalizedString("advance_rule_gateway");
            SubCaption = Helper.Helper.GetLocalizedString("advance_rule_command");
            Title = DependencyService.Get<IGatewayService>().GetSelectedGateway()?.name;
            foreach (var action in groupedVariables.Actions)
            {
                AdvancedRuleItem = DependencyService.Get<IMetaTablesService>().GetAdvancedRuleItem(action.advancedParamCategory, action.advancedParamId);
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

        /// <summary>
        /// The values given to the item's params, by param id.
        /// </summary>
        public IDictionary<string, object> ParamValues { get; } = new Dictionary<string, object>();

        /// <summary>
        /// Keeps the value given to a param and shows it in the subtitle (a mode by its name).
        /// </summary>
        public void SetParamValue(Param param, object value)
        {
            ParamValues[param.id] = value;
            UpdateParamValue(param.category, string.Equals(param.category, "mode") ? Helper.Helper.GetCurrentMode(value?.ToString()) : value?.ToString());
        }

        public override bool IsActionValid()
        {
            return AdvancedRuleItem?.@params?.Count > 0 && AdvancedRuleItem.@params.All(param => ParamValues.ContainsKey(param.id));
        }

        public override IList<JObject> ToAction()
        {
            return AdvancedRuleItem.@params.Select(param =>
            {
                ParamValues.TryGetValue(param.id, out var value);
                var json = Helper.Helper.ReplaceRuleJsonAttributeValue(param, null, value, EditRulePageConst.VALUE);
                json[JObjectConstants.ParamId] = param.id;
                return json;
            }).ToList();
        }
    }

    public class SceneAdvancedRuleWizardActionUIModel : AdvancedRuleWizardActionUIModel
    {
        private readonly AdvancedRuleWizardUIModel advancedRuleWizardUIModel;
        private string sceneId;

        public SceneAdvancedRuleWizardActionUIModel(GroupedVariablesRuleWizard groupedVariables, AdvancedRuleWizardUIModel advancedRuleWizardUIModel)
            : base(groupedVariables.Actions, AdvancedRuleCategory.scene)
        {
            this.advancedRuleWizardUIModel = advancedRuleWizardUIModel;
            Caption = Helper.Helper.GetLocalizedString("advance_rule_scene");
            SubCaption = Helper.Helper.GetLocalizedString("advance_rule_command");
            foreach (var action in groupedVariables.Actions)
            {
                AdvancedRuleItem = DependencyService.Get<IMetaTablesService>().GetAdvancedRuleItem(action.advancedParamCategory, action.advancedParamId);
                SceneId = action.value?.ToString();
            }
            if (AdvancedRuleItem != null)
            {
                SubTitle = Helper.Helper.ConvertToSpansModel(Helper.Helper.GetLocalizedString(AdvancedRuleItem.body, AdvancedRuleItem.defaultBody), this, AdvancedRuleItem);
            }
        }

        /// <summary>
        /// The scene the action runs; setting it shows the scene's name as the title.
        /// </summary>
        public string SceneId
        {
            get => sceneId;
            set
            {
                sceneId = value;
                Title = value == null ? null : DependencyService.Get<IRuleService>().GetScene(value)?.name;
                OnPropertyChanged(nameof(SceneId));
            }
        }

        public override bool IsActionValid()
        {
            return AdvancedRuleItem?.@params?.Count > 0 && !string.IsNullOrEmpty(SceneId);
        }

        public override IList<JObject> ToAction()
        {
            var param = AdvancedRuleItem.GetParamByAdvancedParamCategory(AdvancedRuleCategory.scene.ToString()) ?? AdvancedRuleItem.@params.First();
            var json = Helper.Helper.ReplaceRuleJsonAttributeValue(param, null, SceneId, EditRulePageConst.VALUE);
            json[JObjectConstants.ParamId] = param.id;
            return new List<JObject> { json };
        }
    }
}
