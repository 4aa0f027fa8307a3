/*
 * Check-list entry holding only a caption; IsRequiredAdditionalCheck excludes it by type.
 */
namespace ZenriDex.ViewModels.Rule.Models
{
    public class AdvancedRuleWizrdAddCheckModel : IAdvancedRuleWizardCheckModel
    {
        public string Caption { get; set; }

        public AdvancedRuleWizrdAddCheckModel()
        {

        }
    }
}
