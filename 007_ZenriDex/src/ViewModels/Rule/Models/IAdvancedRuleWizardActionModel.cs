/*
 * An entry of the rule or scene wizard's action list: an action UI model or the add-action placeholder.
 */
namespace ZenriDex.ViewModels.Rule.Models
{
    public interface IAdvancedRuleWizardActionModel
    {
    }
}
