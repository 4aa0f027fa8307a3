/*
 * Declares one platform call that hides the on-screen keyboard.
 */
namespace ZenriDex.PlatformInterfaces
{
    public interface IForceKeyboardDismissalService
    {
        void DismissKeyboard();
    }
}
