/*
 * Holds one alert row for display: message text, formatted time, icon, and the rule id used to
 * open its details.
 */
using Xamarin.Forms;

namespace ZenriDex.ViewModels
{
    public class AlertPageModel
    {
        public string Text { get; set; }
        public string Time { get; set; }
        public ImageSource AlertImage { get; set; }

        public string ruleId { get; set; }
    }
}
