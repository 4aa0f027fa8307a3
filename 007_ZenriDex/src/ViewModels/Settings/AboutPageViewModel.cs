/*
 * Drives the about screen: it shows the app version and opens the imprint, terms of use and
 * licenses pages. Commands are created in the constructor and exposed through getter-only
 * properties. The version text is rebuilt each time the page becomes active, so it reflects the
 * configuration service at that moment. The imprint and terms commands read their web paths from
 * the login response held in the app state, so they expect a logged-in user with channel info
 * loaded.
 */
using ZenriDex.Data.Configuration;
using ZenriDex.Helper;
using ZenriDex.PlatformInterfaces;
using ZenriDex.Views.General;
using ZenriDex.Views.Settings;
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Settings
{
    public class AboutPageViewModel : ViewModelBase
    {
        INavigation navigation;
        IConfigurationService configurationService;

        public AboutPageViewModel(INavigation navigation)
        {
            this.navigation = navigation;
            imprintCommand = new Command(OnImprintCommand);
            termsAndConditionCommand = new Command(OnTermsAndConditionCommand);
            licenceCommand = new Command(OnLicenceCommand);
            configurationService = DependencyService.Get<IConfigurationService>();
        }

        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            SetAboutPageUi();
        }

        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactiveAsync(sender, eventArgs);
        }

        private void SetAboutPageUi()
        {
            var appVersion = DependencyService.Get<IAppVersion>().GetVersion();
            string buildType = "";
            // string.Equals is an ordinal, case-sensitive match, so only a build type of exactly
            // "debug" adds the suffix; for version "2.3" the label becomes the localized format
            // with {0} set to "2.3", followed by "-DEBUG".
            if(string.Equals(configurationService.GetBuildType(), "debug"))
            {
                buildType = "-DEBUG";
            }
            Version_name = string.Format(Helper.Helper.GetLocalizedString("about_screen_version"), appVersion) + buildType;
        }

        private async void OnImprintCommand(object obj)
        {
            // The configured imprint path goes through GetPairingHelpUrl before the resulting
            // address is handed to DALROFENWebPage with the localized imprint title.
            string address = Helper.Helper.GetPairingHelpUrl(((App)Application.Current).State.GetLoginResponse.data.channelInfo.webPaths.imprint);
            await navigation.PushAsync(new DALROFENWebPage(address, Helper.Helper.GetLocalizedString("about_screen_imprint")));
        }

        private async void OnTermsAndConditionCommand(object obj)
        {
            // Same flow as the imprint command, using the user terms path and the terms title.
            string address = Helper.Helper.GetPairingHelpUrl(((App)Application.Current).State.GetLoginResponse.data.channelInfo.webPaths.userTerms);
            await navigation.PushAsync(new DALROFENWebPage(address, Helper.Helper.GetLocalizedString("about_screen_use_terms")));
        }

        private async void OnLicenceCommand(object obj)
        {
            await navigation.PushAsync(new LicensesPage());
        }

        #region UI Properties
        string version;
        public string Version_name { get { return version; } set { SetProperty(ref version, value); } }
        #endregion

        #region Commands
        ICommand imprintCommand;
        public ICommand ImprintCommand
        {
            get
            {
                return imprintCommand;
            }
        }
        ICommand termsAndConditionCommand;
        public ICommand TermsAndConditionCommand
        {
            get
            {
                return termsAndConditionCommand;
            }
        }
        ICommand licenceCommand;
        public ICommand LicenceCommand
        {
            get
            {
                return licenceCommand;
            }
        }
        #endregion
    }
}
