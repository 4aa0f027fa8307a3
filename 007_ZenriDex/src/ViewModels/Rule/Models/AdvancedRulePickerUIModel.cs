/*
 * Holds an id, display text and advanced rule category for one entry in a picker.
 */
using static ZenriDex.Helper.Constants;
namespace ZenriDex.ViewModels.Rule.Models
{
    public class AdvancedRulePickerUIModel
    {
        public string Id { get; set; }
        public string Text { get; set; }
        public AdvancedRuleCategory AdvancedCategory { get; set; }
    }
}
