/*
 * View model for an intro help page shown for one country. Each button command opens an external
 * page whose URL the configuration service builds from the country code and the UI language. The
 * close command pops the modal page through the navigation passed to the constructor.
 */
using Xamarin.Forms;
using System.Windows.Input;
using System.Globalization;
using ZenriDex.Data.Configuration;
using Xamarin.Essentials;
using ZenriDex.Helper;

namespace ZenriDex.ViewModels
{
    public class AppIntroHelpViewModel : ViewModelBase
    {
        string countryCode="";
        string language="";
        INavigation navigation;
        IConfigurationService configurationService;
        private string country;
        public AppIntroHelpViewModel(string countryCode, INavigation navigation)
        {
            configurationService = DependencyService.Get<IConfigurationService>();
            CloseClickCommand = new Command(OnCloseClickCommand);
            GoalButtonClickCommand = new Command(OnGoalButtonCliked);
            WhatsNewButtonClickCommand = new Command(OnWhatsNewButtonCliked);
            AssortmentButtonClickCommand = new Command(OnAssortmentButtonCliked);
            CreateAccountButtonClickCommand = new Command(OnCreateAccountButtonCliked);
            // Only the two-letter ISO language of the current UI culture is kept, for example "de"
            // for a German culture. It is read once here, so a later culture change is not picked
            // up.
            language = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            this.navigation = navigation;
            this.countryCode = countryCode;
            // The shown country name is the localized string keyed "country_name_" plus the code,
            // for example "country_name_at" for the code "at".
            Country = Helper.Helper.GetLocalizedString("country_name_" + countryCode);
        }
        public ICommand GoalButtonClickCommand { get; private set; }
        public ICommand WhatsNewButtonClickCommand { get; private set; }
        public ICommand AssortmentButtonClickCommand { get; private set; }
        public ICommand CreateAccountButtonClickCommand { get; private set; }
        public ICommand CloseClickCommand { get; private set; }
        public string Country { get => country; set => SetProperty(ref country, value); }
        private void OnWhatsNewButtonCliked()
        {
            // The launch task is started but not awaited, so the handler returns at once. The
            // other three button handlers work the same way.
            Launcher.OpenAsync(configurationService.GetAppIntroWhatsNewPageURL(countryCode,language));
        }
        private void OnGoalButtonCliked()
        {
            Launcher.OpenAsync(configurationService.GetAppIntroGoalPageURL(countryCode, language));
        }
        private void OnCreateAccountButtonCliked()
        {
            Launcher.OpenAsync(configurationService.GetAppIntroNewAccountPageURL(countryCode, language));
        }
        private void OnAssortmentButtonCliked()
        {
            Launcher.OpenAsync(configurationService.GetAppIntroSortimentPageURL(countryCode,language));
        }
        private void OnCloseClickCommand()
        {
            // Pops the top modal page of the given navigation, so this view model belongs on a
            // page that was pushed modally.
            navigation.PopModalAsync();
        }
    }
}
