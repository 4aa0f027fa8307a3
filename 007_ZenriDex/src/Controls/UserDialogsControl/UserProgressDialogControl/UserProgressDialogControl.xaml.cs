/*
 * Keeps one busy popup at a time through the static progressPopup field. DisplayIndicator removes
 * any open instance before pushing a new one with the given text, and HideIndicator closes
 * whichever instance the field holds.
 */
using Rg.Plugins.Popup.Pages;
using ZenriDex.Helper;
using PopupHelper = ZenriDex.Helper.PopupHelper;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Controls.UserDialogsControl.UserProgressDialogControl
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserProgressDialogControl : PopupPage
    {
        /// <summary>
        /// Holds the most recently shown indicator. Every DisplayIndicator call replaces it, and
        /// HideIndicator never clears it.
        /// </summary>
        static UserProgressDialogControl progressPopup;
        public UserProgressDialogControl(string loadingText)
        {
            InitializeComponent();
            BindingContext = new UserProgressDialogControlViewModel(loadingText);
        }

        public static void DisplayIndicator(string loadingText)
        {
            if (progressPopup != null && PopupHelper.IsPopupOpen(progressPopup))
            {
                Rg.Plugins.Popup.Services.PopupNavigation.Instance.RemovePageAsync(progressPopup);
            }

            progressPopup = new UserProgressDialogControl(loadingText);
            Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(progressPopup);
        }

        public static void HideIndicator()
        {
            if (PopupHelper.IsPopupOpen(progressPopup))
            {
                PopupHelper.ClosePopup(progressPopup);
            }
        }

    }
}
