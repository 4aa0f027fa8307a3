/*
 * Chooses a Xamarin.Forms template for each list item: category header objects get the header
 * template, and every other item, null included, gets the rule items template.
 */
using ZenriDex.ViewModels.Rule;
using Xamarin.Forms;

namespace ZenriDex.Views.Rule
{
    public class AddSelectedRuleDataTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// The caller must assign both templates; the selector returns null for any template left
        /// unassigned.
        /// </summary>
        public DataTemplate RuleItemsTemplate { get; set; }
        public DataTemplate RuleCategoryHeader { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (!(item is AddRuleSelectRuleCategoryViewModel.CategoryHeader))
                return RuleItemsTemplate;

            return RuleCategoryHeader;
        }

    }
}
