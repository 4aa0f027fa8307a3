/*
 * An entry of the rule wizard's check list: a check UI model or the add-check placeholder.
 */
namespace ZenriDex.ViewModels.Rule.Models
{
    public interface IAdvancedRuleWizardCheckModel
    {
    }
}
