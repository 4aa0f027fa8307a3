// Stand-in for the Rg.Plugins.Popup library (Android set-up and Back button): Init has nothing to
// set up, popups being modal Xamarin.Forms pages; Back goes to the top popup first.
using System;
using Android.Content;
using Rg.Plugins.Popup.Services;

namespace Rg.Plugins.Popup
{
    public static class Popup
    {
        public static void Init(Context context)
        {
        }

        /// <summary>
        /// With a popup open, Back goes to it: unless it keeps Back to itself it is closed, and true is
        /// returned. With none open, backPressedHandler runs and false is returned.
        /// </summary>
        public static bool SendBackPressed(Action backPressedHandler = null)
        {
            var stack = PopupNavigation.Instance.PopupStack;
            if (stack.Count == 0)
            {
                backPressedHandler?.Invoke();
                return false;
            }
            if (!stack[stack.Count - 1].SendBackButtonPressed())
                PopupNavigation.Instance.PopAsync();
            return true;
        }
    }
}
