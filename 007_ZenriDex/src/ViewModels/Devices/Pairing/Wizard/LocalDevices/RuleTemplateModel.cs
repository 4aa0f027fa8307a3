/*
 * Base of the rule template rows of the pairing wizard; it gives them SetProperty.
 */
using ZenriDex.Models;

namespace ZenriDex.ViewModels.Devices.Pairing.Wizard.LocalDevices
{
    public class RuleTemplateModel : BindableObjectBase
    {
    }
}
