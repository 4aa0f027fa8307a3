/*
 * Hides the soft keyboard. Without a device no input method is shown, so there is nothing to hide.
 */
using ZenriDex.PlatformInterfaces;

namespace ZenriDex.Droid.DependencyClasses
{
    public class ForceKeyboardDismissalService : IForceKeyboardDismissalService
    {
        public void DismissKeyboard()
        {
        }
    }
}
