/*
 * Builds each list row from a GetRulesDatum by copying its id, name, type, template id and enabled
 * state, and derives a localized category, a category visibility flag and an icon from the type.
 * Only enabled raises PropertyChanged, so only the switch follows later changes.
 */
using System.ComponentModel;
using Xamarin.Forms;
using ZenriDex.Models.Responses;

namespace ZenriDex.ViewModels
{
    // One row of the rules lists (RulesPage, DeviceRulesPage).
    public class RuleModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public RuleModel(GetRulesDatum rule)
        {
            id = rule.id;
            name = rule.name;
            type = rule.type;
            templateId = rule.templateId;
            enabled = rule.enabled;
            // A rule without a type is labelled with the localized RULE_TAG string; its category
            // is also hidden.
            category = Helper.Helper.GetLocalizedString(rule.type ?? Helper.Constants.RULE_TAG);
            isVisible = !string.IsNullOrEmpty(rule.type);
            // Scheduler rules get the scheduler icon; any other type, or no type, gets the
            // add-rules icon.
            image = Helper.Helper.GetSvgImageSource(rule.type == Helper.Constants.SCHEDULER_TAG ? "scheduler.svg" : "add_rules.svg");
        }

        public string id { get; set; }
        public string name { get; set; }
        public string type { get; set; }
        public string templateId { get; set; }
        public string category { get; set; }
        public ImageSource image { get; set; }
        public bool isVisible { get; set; }
        private bool _enabled;
        public bool enabled
        {
            get => _enabled;
            set { _enabled = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(enabled))); }
        }
        public bool isSwitchVisible { get; set; } = true;
        public bool IsEnabled { get; set; } = true;
        public bool IsSwipeViewOpen { get; set; }
    }
}
