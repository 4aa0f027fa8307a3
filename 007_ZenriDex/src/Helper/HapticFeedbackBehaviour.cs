/*
 * Marks a button whose taps should give haptic feedback of FeedbackType (e.g. "LongPress").
 * Vibration is a device service that the shared code has no access to, so a tap does nothing
 * more here.
 */
using Xamarin.Forms;

namespace ZenriDex.Helper
{
    public class HapticFeedbackBehaviour : Behavior<Button>
    {
        public string FeedbackType { get; set; }
    }
}
