/*
 * Backs a short notice popup. Each constructor fills the bound text properties, builds the button
 * command and starts a one-shot timer. The given popup page therefore closes when the button is
 * pressed or after Duration seconds, whichever comes first. IsFormattedText tells the plain-text
 * and formatted-text forms apart, and HasAction marks the form whose button runs a caller-supplied
 * action before closing.
 */
using System;
using System.Windows.Input;
using ZenriDex.Helper;
using ZenriDex.ViewModels;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace ZenriDex.Controls.UserDialogsControl.UserToastControl
{
    public class UserToastControlViewModel : ViewModelBaseFody
    {
        public ICommand OKCommand { get; }

        private int duration;
        public int Duration
        {
            get { return duration; }
            set { SetProperty(ref duration, value); }
        }

        private string message;
        public string Message
        {
            get { return message; }
            set { SetProperty(ref message, value); }
        }
        private string okText;
        public string OKText
        {
            get { return okText; }
            set { SetProperty(ref okText, value); }
        }
        private bool isFormattedText;
        public bool IsFormattedText
        {
            get { return isFormattedText; }
            set { SetProperty(ref isFormattedText, value); }
        }
        private bool hasAction;
        public bool HasAction
        {
            get { return hasAction; }
            set { SetProperty(ref hasAction, value); }
        }
        private FormattedString formattedString;
        public FormattedString FormattedString
        {
            get { return formattedString; }
            set { SetProperty(ref formattedString, value); }
        }

        /// <summary>
        /// Plain-text form, where HasAction keeps its default of false. A null, empty or whitespace
        /// okText falls back to the localized button label.
        /// </summary>
        public UserToastControlViewModel(PopupPage popupPage, string message, string okText, int duration)
        {
            IsFormattedText = false;
            Message = message;
            OKText = !string.IsNullOrWhiteSpace(okText) ? okText : Helper.Helper.GetLocalizedString("toast_button_ok");
            Duration = duration;
            OKCommand = new Command(() =>
            {
                PopupHelper.ClosePopup(popupPage);
            });

            // The callback returns false, so the timer fires only once. For example, a duration of
            // 3 closes the popup three seconds after construction, whether or not the button was
            // pressed.
            Device.StartTimer(TimeSpan.FromSeconds(duration), () =>
            {
                PopupHelper.ClosePopup(popupPage);
                return false;
            });
        }
        
        /// <summary>
        /// Formatted-text form: IsFormattedText is true and the text goes into FormattedString,
        /// leaving Message null.
        /// </summary>
        public UserToastControlViewModel(PopupPage popupPage, FormattedString message, string okText, int duration)
        {
            IsFormattedText = true;
            FormattedString = message;
            OKText = !string.IsNullOrWhiteSpace(okText) ? okText : Helper.Helper.GetLocalizedString("toast_button_ok");
            Duration = duration;
            OKCommand = new Command(() =>
            {
                PopupHelper.ClosePopup(popupPage);
            });

            Device.StartTimer(TimeSpan.FromSeconds(duration), () =>
            {
                PopupHelper.ClosePopup(popupPage);
                return false;
            });
        }
        
        /// <summary>
        /// Action form: the button label comes from actionText and falls back to the localized OK
        /// label when it is blank.
        /// </summary>
        public UserToastControlViewModel(PopupPage popupPage, FormattedString message, System.Action action, string actionText, int duration)
        {
            HasAction = true;
            IsFormattedText = true;
            FormattedString = message;
            OKText = !string.IsNullOrWhiteSpace(actionText) ? actionText : Helper.Helper.GetLocalizedString("toast_button_ok");
            Duration = duration;
            OKCommand = new Command(() =>
            {
                // The action runs before the popup closes. If it throws, ClosePopup is not reached
                // from the button and only the timer closes the popup.
                action.Invoke();
                PopupHelper.ClosePopup(popupPage);
            });

            // The timer path never invokes the action, so a toast that times out closes without
            // running it.
            Device.StartTimer(TimeSpan.FromSeconds(duration), () =>
            {
                PopupHelper.ClosePopup(popupPage);
                return false;
            });
        }
    }
}
