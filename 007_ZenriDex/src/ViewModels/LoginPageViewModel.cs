/*
 * Drives the login screen with two commands: one opens the sign-in page as a modal form sheet, the
 * other counts taps on the logo. The environment picker's index is read from the configuration
 * service at construction. Every later assignment of that index is written back through
 * SetEnvironment. The picker layout becomes visible once the tap counter reaches the configured
 * constant.
 */
using System.Windows.Input;
using ZenriDex.Controls;
using ZenriDex.Data.Configuration;
using ZenriDex.Views;
using Xamarin.Forms;

namespace ZenriDex.ViewModels
{
    // View model of LoginPage: the login button opens the sign-in page; five taps on the logo show the environment picker.
    public class LoginPageViewModel : ViewModelBase
    {
        private readonly IConfigurationService configurationService;
        /// <summary>
        /// The counter is never reset. Because the check uses ==, only the tap that reaches the
        /// constant changes LayoutVisibility, and later taps leave it visible.
        /// </summary>
        private int tapCount;

        public LoginPageViewModel()
        {
            configurationService = DependencyService.Get<IConfigurationService>();
            LoginButtonClickCommand = new Command(OnLoginButtonClicked);
            TapCommand = new Command(OnTapped);
            IsButtonEnabled = true;
            // Assigning through the property means SetEnvironment is also called at construction,
            // with the index that was just read.
            SelectedIndex = configurationService.SetSegmentedControlIndex();
        }

        public ICommand LoginButtonClickCommand { get; }
        public ICommand TapCommand { get; }

        private bool isButtonEnabled;
        public bool IsButtonEnabled
        {
            get { return isButtonEnabled; }
            set { SetProperty(ref isButtonEnabled, value); }
        }

        private bool layoutVisibility;
        public bool LayoutVisibility
        {
            get { return layoutVisibility; }
            set { SetProperty(ref layoutVisibility, value); }
        }

        private int selectedIndex;
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                SetProperty(ref selectedIndex, value);
                // SetEnvironment runs on every assignment, even when SetProperty finds the value
                // unchanged.
                configurationService.SetEnvironment(selectedIndex);
            }
        }

        private void OnLoginButtonClicked()
        {
            // The modal push is not awaited, so the handler returns before the page is shown.
            Application.Current.MainPage.Navigation.PushModalAsync(new NavigationPageFormSheet(new OAuthPage2()));
        }

        private void OnTapped()
        {
            tapCount++;
            if (tapCount == Helper.Constants.NO_OF_CLICK_TO_CHANGE_ENVIRON)
            {
                LayoutVisibility = true;
            }
        }
    }
}
