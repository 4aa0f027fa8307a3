/*
 * Opens and closes Rg popup pages on the UI thread and answers which popups are open, by
 * instance or by page type.
 */
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace ZenriDex.Helper
{
    public static class PopupHelper
    {
        public static Task ShowPopup(PopupPage popupPage, bool animate = true)
            => Device.InvokeOnMainThreadAsync(() => PopupNavigation.Instance.PushAsync(popupPage, animate));

        /// <summary>
        /// The same page instance is never pushed twice.
        /// </summary>
        public static Task ShowPopupIfNotAlreadyOpen(PopupPage popupPage, bool animate = true)
        {
            if (IsPopupOpen(popupPage))
            {
                return Task.CompletedTask;
            }
            return ShowPopup(popupPage, animate);
        }

        public static Task ClosePopup(PopupPage popupPage, bool animate = true)
        {
            if (!IsPopupOpen(popupPage))
            {
                return Task.CompletedTask;
            }
            return Device.InvokeOnMainThreadAsync(() => PopupNavigation.Instance.RemovePageAsync(popupPage, animate));
        }

        /// <summary>
        /// Closes every open popup of type T.
        /// </summary>
        public static Task ClosePopup<T>(bool animate = true) where T : PopupPage
        {
            return Device.InvokeOnMainThreadAsync(async () =>
            {
                foreach (var popup in PopupNavigation.Instance.PopupStack.OfType<T>().ToList())
                {
                    await PopupNavigation.Instance.RemovePageAsync(popup, animate);
                }
            });
        }

        public static Task CloseAllPopups(bool animate = true)
        {
            if (PopupNavigation.Instance.PopupStack.Count == 0)
            {
                return Task.CompletedTask;
            }
            return Device.InvokeOnMainThreadAsync(() => PopupNavigation.Instance.PopAllAsync(animate));
        }

        public static bool IsPopupOpen(PopupPage popupPage)
            => popupPage != null && PopupNavigation.Instance.PopupStack.Contains(popupPage);

        /// <summary>
        /// True when a popup of type T other than the given page is open.
        /// </summary>
        public static bool IsPopupTypeOpen<T>(PopupPage except = null) where T : PopupPage
            => PopupNavigation.Instance.PopupStack.OfType<T>().Any(popup => popup != except);
    }
}
