/*
 * Turns a Xamarin.Forms Keyboard into the Android InputTypes flags that configure a native text
 * field.
 */
using Android.Text;
using Android.Runtime;
using Xamarin.Forms;

namespace ZenriDex.Droid.Extensions
{
    public static class KeyboardExtensions
    {
        public static InputTypes ToNative(this Keyboard input)
        {
            // Known keyboards are checked in turn with ==. Text also turns off suggestions, and
            // any keyboard not listed, such as Default or a custom one, gets plain ClassText.
            if (input == Keyboard.Url) return InputTypes.ClassText | InputTypes.TextVariationUri;
            else if (input == Keyboard.Email) return InputTypes.ClassText | InputTypes.TextVariationEmailAddress;
            else if (input == Keyboard.Numeric) return InputTypes.ClassNumber;
            else if (input == Keyboard.Chat) return InputTypes.ClassText | InputTypes.TextVariationShortMessage;
            else if (input == Keyboard.Telephone) return InputTypes.ClassPhone;
            else if (input == Keyboard.Text) return InputTypes.ClassText | InputTypes.TextFlagNoSuggestions;
            else return InputTypes.ClassText;
        }
    }
}
