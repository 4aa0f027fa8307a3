/*
 * Holds the busy popup's text for the label binding, set once by the constructor that
 * UserProgressDialogControl calls with the caller's loadingText.
 */
using ZenriDex.ViewModels;

namespace ZenriDex.Controls.UserDialogsControl.UserProgressDialogControl
{
    public class UserProgressDialogControlViewModel : ViewModelBaseFody
    {
        private string loadingText;
        public string LoadingText
        {
            get { return loadingText; }
            set { SetProperty(ref loadingText, value); }
        }

        public UserProgressDialogControlViewModel(string loadingText)
        {
            LoadingText = loadingText;
        }
    }
}
