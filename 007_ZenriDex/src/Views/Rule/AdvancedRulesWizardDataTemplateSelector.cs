/*
 * Chooses one of four settable templates for each list item by testing the item's runtime type.
 */
using Xamarin.Forms;
namespace ZenriDex.Views.Rule
{
    public class AdvancedRulesWizardDataTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Unset template properties stay null, and OnSelectTemplate returns them unchanged.
        /// </summary>
        public DataTemplate CheckTemplate { get; set; }
        public DataTemplate ActionTemplate { get; set; }
        public DataTemplate AddCheckTemplate { get; set; }
        public DataTemplate AddActionTemplate { get; set; }
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if(item is ViewModels.Rule.Models.AdvancedRuleWizrdAddCheckModel)
            {
                return AddCheckTemplate;
            }
            else if (item is ViewModels.Rule.Models.AdvancedRuleWizrdAddActionModel)
            {
                return AddActionTemplate;
            }
            else if (item is ViewModels.Rule.Models.AdvancedRuleWizardCheckUIModel)
            {
                return CheckTemplate;

            }
            // Any item matching none of the three tested types, including a null item, falls back
            // to ActionTemplate.
            return ActionTemplate;
        }
    }
}
