/*
 * Base for the check entries of an advanced-rule wizard. It keeps the Check list passed in and a
 * bindable IsAndSeparatorVisible flag, and subclasses supply validation through IsCheckValid and
 * JSON output through ToCheck. IsRequiredAdditionalCheck tells whether the check list holds only
 * items that require additional checks. IsBlockedByCheck mirrors the action-side blocking scan but
 * reads blockedBy.checks instead of blockedBy.actions.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using static ZenriDex.Helper.Constants;
using ZenriDex.Models.Responses;

namespace ZenriDex.ViewModels.Rule.Models
{
    public abstract class AdvancedRuleWizardCheckUIModel : AdvancedRuleWizardItemUIModel, IAdvancedRuleWizardCheckModel
    {
        private bool isAndSeparatorVisible;
        
        public bool IsAndSeparatorVisible
        {
            get => isAndSeparatorVisible;
            set
            {
                isAndSeparatorVisible = value;
                OnPropertyChanged(nameof(IsAndSeparatorVisible));
            }
        }

        public IList<Check> Checks { get; }

        protected AdvancedRuleWizardCheckUIModel(
            IList<Check> checks,
            AdvancedRuleCategory advancedRuleCategory) : base(advancedRuleCategory)
        {
            Checks = checks;
        }

        /// <summary>
        /// Returns true when at least one entry's item has requiresAdditionalChecks set and no
        /// other entry with a rule item remains; AdvancedRuleWizrdAddCheckModel entries are
        /// ignored. This entry's own item only has to exist with a configuration. Example: [A
        /// requires, add-model] leaves restCases empty, so the result is true; [A requires, B does
        /// not] leaves B, so the result is false.
        /// </summary>
        public bool IsRequiredAdditionalCheck(IList<IAdvancedRuleWizardCheckModel> checkModels)
        {
            bool result = false;
            if (AdvancedRuleItem != null && AdvancedRuleItem.configuration != null)
            {
                // Entries that aren't AdvancedRuleWizardCheckUIModel, or that lack an item or
                // configuration, evaluate to false through the null-conditional chain. The query
                // is deferred, so Except and Count each run it again.
                var casesWithRequiresAdditionalCheck = checkModels.Where(check => (check as AdvancedRuleWizardCheckUIModel)?.AdvancedRuleItem?.configuration?.requiresAdditionalChecks ?? false);
                // Except removes every entry selected above. The add-check entries and entries
                // without a rule item are then filtered out, leaving only real checks that don't
                // require more.
                var restCases = checkModels.Except(casesWithRequiresAdditionalCheck).Where(x => !x.GetType().Equals(typeof(AdvancedRuleWizrdAddCheckModel)) && (x as AdvancedRuleWizardCheckUIModel).AdvancedRuleItem != null);

                if (casesWithRequiresAdditionalCheck.Count() >= 1 && restCases.Count() == 0)
                {
                    result = true;
                }
            }

            return result;
        }

        public abstract bool IsCheckValid();
        public abstract IList<JObject> ToCheck();

        /// <summary>
        /// Returns the item of the last entry whose blockedBy.checks contains this item's id, or
        /// null if there is none. Nothing is scanned unless this item has a configuration with a
        /// non-null blockedBy.
        /// </summary>
        public GAdvancedRuleItem IsBlockedByCheck(IList<IAdvancedRuleWizardCheckModel> checkModels, IList<IAdvancedRuleWizardActionModel> actionModels)
        {
            GAdvancedRuleItem result = null;

            if(AdvancedRuleItem != null && AdvancedRuleItem.configuration != null && AdvancedRuleItem.configuration.blockedBy != null)
            {
                foreach (var check in checkModels)
                {
                    if(check is AdvancedRuleWizardCheckUIModel)
                    {
                        var restCase = (AdvancedRuleWizardCheckUIModel)check;
                        // The entry holding this same item is skipped, so it can't block itself.
                        if(restCase.AdvancedRuleItem != AdvancedRuleItem)
                        {
                            if(restCase.AdvancedRuleItem != null && restCase.AdvancedRuleItem.configuration != null && restCase.AdvancedRuleItem.configuration.blockedBy != null)
                            {
                                if (restCase.AdvancedRuleItem.configuration.blockedBy.checks?.Count > 0)
                                {
                                    if (restCase.AdvancedRuleItem.configuration.blockedBy.checks.Where(x => x.advancedParamId == AdvancedRuleItem.id)?.Count() > 0)
                                    {
                                        result = restCase.AdvancedRuleItem;
                                    }
                                }
                            }
                        }
                    }
                }

                // Action entries are scanned afterwards with no self-comparison, so a matching
                // action item overrides a check item found above.
                foreach (var action in actionModels)
                {
                    if (action is AdvancedRuleWizardActionUIModel)
                    {
                        var restAction = (AdvancedRuleWizardActionUIModel)action;
                        if (restAction.AdvancedRuleItem != null && restAction.AdvancedRuleItem.configuration != null && restAction.AdvancedRuleItem.configuration.blockedBy != null)
                        {
                            if (restAction.AdvancedRuleItem.configuration.blockedBy.checks?.Count > 0)
                            {
                                if (restAction.AdvancedRuleItem.configuration.blockedBy.checks.Where(x => x.advancedParamId == AdvancedRuleItem.id)?.Count() > 0)
                                {
                                    result = restAction.AdvancedRuleItem;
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
