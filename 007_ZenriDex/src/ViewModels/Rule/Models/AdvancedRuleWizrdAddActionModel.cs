/*
 * Action-list entry holding only a caption, without a rule item, validation or JSON output.
 */
namespace ZenriDex.ViewModels.Rule.Models
{
    public class AdvancedRuleWizrdAddActionModel : IAdvancedRuleWizardActionModel
    {
        public string Caption { get; set; }

        public AdvancedRuleWizrdAddActionModel()
        {

        }
    }
}
