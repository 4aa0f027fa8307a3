/*
 * Base for the action entries of an advanced-rule wizard. It keeps the Action list passed in and a
 * bindable IsColorVisible flag, and subclasses supply the JSON objects through ToAction and
 * validation through IsActionValid. IsBlockedByAction compares this entry's rule item with the
 * blockedBy.actions lists of the other action and check entries to find an item that blocks it.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using static ZenriDex.Helper.Constants;
using ZenriDex.Models.Responses;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Rule.Models
{
    public abstract class AdvancedRuleWizardActionUIModel : AdvancedRuleWizardItemUIModel, IAdvancedRuleWizardActionModel
    {

        private bool isColorVisible;

        /// <summary>
        /// The setter raises PropertyChanged on every assignment, even one that repeats the current
        /// value.
        /// </summary>
        public bool IsColorVisible
        {
            get => isColorVisible;
            set
            {
                isColorVisible = value;
                OnPropertyChanged(nameof(IsColorVisible));
            }
        }

        public IList<Action> Actions { get; }

        public AdvancedRuleWizardActionUIModel(IList<Action> actions, AdvancedRuleCategory advancedRuleCategory) : base(advancedRuleCategory)
        {
            Actions = actions;
        }

        public abstract IList<JObject> ToAction();
        public abstract bool IsActionValid();


        /// <summary>
        /// Returns the rule item of the last entry whose blockedBy.actions lists this item's id, or
        /// null if there is none. The scan runs only when this item has a configuration with a
        /// non-null blockedBy, so an item without one is reported unblocked even if other entries
        /// name it.
        /// </summary>
        public GAdvancedRuleItem IsBlockedByAction(IList<IAdvancedRuleWizardCheckModel> checkModels, IList<IAdvancedRuleWizardActionModel> actionModels)
        {
            GAdvancedRuleItem result = null;

            if (AdvancedRuleItem != null && AdvancedRuleItem.configuration != null && AdvancedRuleItem.configuration.blockedBy != null)
            {
                foreach (var action in actionModels)
                {
                    // Entries of other types, such as AdvancedRuleWizrdAddActionModel, have no
                    // rule item and are skipped.
                    if (action is AdvancedRuleWizardActionUIModel)
                    {
                        var restAction = (AdvancedRuleWizardActionUIModel)action;
                        // Skips the entry that holds this same item, so an item can't block
                        // itself.
                        if (restAction.AdvancedRuleItem != AdvancedRuleItem)
                        {
                            if (restAction.AdvancedRuleItem != null && restAction.AdvancedRuleItem.configuration != null && restAction.AdvancedRuleItem.configuration.blockedBy != null)
                            {
                                if (restAction.AdvancedRuleItem.configuration.blockedBy.actions?.Count > 0)
                                {

                                    // Example: this item's id is "x" and another action's
                                    // blockedBy.actions has an entry with advancedParamId "x".
                                    // That action's item becomes the result, unless a later match
                                    // overwrites it.
                                    if (restAction.AdvancedRuleItem.configuration.blockedBy.actions.Where(x => x.advancedParamId == AdvancedRuleItem.id)?.Count() > 0)
                                    {
                                        result = restAction.AdvancedRuleItem;
                                    }

                                }
                            }
                        }
                    }
                }
                // This loop runs after the action loop and has no self-comparison, so a matching
                // check item replaces any action item found above.
                foreach (var check in checkModels)
                {
                    if (check is AdvancedRuleWizardCheckUIModel)
                    {
                        var restCase = (AdvancedRuleWizardCheckUIModel)check;
                        if (restCase.AdvancedRuleItem != null && restCase.AdvancedRuleItem.configuration != null && restCase.AdvancedRuleItem.configuration.blockedBy != null)
                        {
                            if (restCase.AdvancedRuleItem.configuration.blockedBy.actions?.Count > 0)
                            {
                                if (restCase.AdvancedRuleItem.configuration.blockedBy.actions.Where(x => x.advancedParamId == AdvancedRuleItem.id)?.Count() > 0)
                                {
                                    result = restCase.AdvancedRuleItem;
                                }

                            }
                        }
                    }
                }
            }

            return result;
        }
    }
}
