/*
 * Builds the address of the explore web page and hands it to the bound web view. The address is
 * rebuilt each time the page becomes active and again when the user picks a country in a bottom
 * sheet. The country comes from the static CountryCode, then the logged-in user's country, then
 * the device country. The environment key, channel name and theme fill the configured address
 * templates. A new request is only published when the address changes, and analytics record
 * whether the user is logged in.
 */
using ZenriDex.Code.Helpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows.Input;
using ZenriDex.Analytics;
using ZenriDex.Controls.BottomSheetControl;
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views;
using ZenriDex.Data.Configuration;
using ZenriDex.Helper;
using ZenriDex.Manager.Theme;
using ZenriDex.Models.Responses;
using ZenriDex.PlatformInterfaces;
using Xamarin.Forms;

namespace ZenriDex.ViewModels
{
    public class ExplorePageViewModel : ViewModelBase
    {
        #region Fields
        private IConfigurationService configurationService;
        private ILocalize localize;
        /// <summary>
        /// Holds the last address sent to the web view; it starts as null, so the first build
        /// always publishes a request.
        /// </summary>
        private string generatedUrl = null;
        private ProgressWebViewRequest request = null;
        private bool isCloseVisible = true;
        #endregion

        #region Properties
        /// <summary>
        /// Static, so a country chosen once is shared by every instance and takes precedence over
        /// the user's country on later visits.
        /// </summary>
        public static string CountryCode { get; set; }
        public ProgressWebViewRequest WebviewRequestData { get { return request; } set { SetProperty(ref request, value); } }
        public bool IsCloseVisible { get { return isCloseVisible; } set { SetProperty(ref isCloseVisible, value); } }
        #endregion

        #region Commands
        public ICommand CloseCommand { get; }
        public ICommand OpenCountrySheetCommand { get; }
        #endregion

        #region Constructor
        public ExplorePageViewModel(INavigation navigation)
        {
            configurationService = DependencyService.Get<IConfigurationService>();
            localize = DependencyService.Get<ILocalize>();
            CloseCommand = new Command(() =>
            {
                navigation.PopModalAsync();
            });
            OpenCountrySheetCommand = new Command(OpenCountryBottomSheet);
        }
        #endregion

        #region Overrides
        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            LoginResponse loginResponse = ((App)Application.Current).State.GetLoginResponse;
            // The close button is shown only when there is no login response.
            IsCloseVisible = loginResponse == null;
            // A previously chosen or stored country wins over the logged-in user's country; both
            // may be null, which leads to the device fallback.
            string countryCode = CountryCode ?? loginResponse?.data?.user?.country;
            GenerateAndOpenUrl(countryCode);

            if (loginResponse == null)
            {
                DependencyService.Get<IAnalytics>().TrackExplorePageFromNativeLoginLoad();
            }
            else
            {
                DependencyService.Get<IAnalytics>().TrackExplorePageLoad();
            }
        }

        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactiveAsync(sender, eventArgs);
        }
        #endregion

        #region Private
        private void GenerateAndOpenUrl(string countryCode)
        {
            // Stores the code in the static property before the fallback, so the fallback value is
            // also kept for later visits.
            CountryCode = countryCode;
            if (string.IsNullOrEmpty(CountryCode))
            {
                CountryCode = localize.GetDeviceCountryCode(); //Fallback
            }
            // The theme is read on every build, so returning after a theme switch changes the mode
            // parameter and therefore the address.
            string colorMode = DependencyService.Get<IThemeManager>().IsDarkThemeOn() ? "mode=dark" : "mode=light";
            // Build sub-URL
            StringBuilder subUrl = new StringBuilder(configurationService.GetApplicationConfigurationValue("explore_page_sub_url"));
            subUrl.Replace("{COLOR_MODE}", colorMode);
            subUrl.Replace("{COUNTRY_CODE}", CountryCode);
            StringBuilder url = new StringBuilder();
            // The configuration key is prefixed with the current environment key, e.g. an
            // environment key "dev" reads "dev_explore_page_url", and its {0} placeholder receives
            // the channel name.
            url.Append(string.Format(configurationService.GetApplicationConfigurationValue(configurationService.GetCurrentEnvironmentKey() + "_explore_page_url"), configurationService.GetChannelName()));
            url.Append(subUrl);
            // An identical address skips the update, so reactivating the page does not reload the
            // web view.
            if (!string.Equals(generatedUrl, url.ToString()))
            {
                WebviewRequestData = Helper.Helper.CreateWebviewRequest(url.ToString(), new Dictionary<string, string>());
                generatedUrl = url.ToString();
            }
        }

        private async void OpenCountryBottomSheet(object obj)
        {
            ObservableCollection<BottomSheetModel<CountryModel>> countryList = new ObservableCollection<BottomSheetModel<CountryModel>>();
            // One entry per supported country, in the order the configuration returns them.
            foreach (string countryCode in configurationService.GetAppIntroSupportedCountries())
            {
                CountryModel country = GetCountryModel(countryCode);
                countryList.Add(new BottomSheetModel<CountryModel>()
                {
                    Caption = country.Name,
                    Tag = country,
                    Icon = country.Flag
                });
            }

            countryList.ToList().ForEach(item =>
            {
                // Marks the current country in the list; CountryCode is set during activation
                // before this command can run.
                if (CountryCode.Equals((item.Tag as CountryModel).Code))
                {
                    item.SelectedIconVisibility = true;
                }
            });

            Helper.Helper.GetLocalizedString("save");


            // The awaited result is null when the sheet is dismissed without a choice, and the
            // page is then left unchanged.
            var selectedItem = await BottomSheetControl.DisplayBottomSheet(new PickerPresenter(Helper.Helper.GetLocalizedString("change_country_title"), countryList), default) as BottomSheetModel<CountryModel>;
            if (selectedItem != null)
            {
                GenerateAndOpenUrl((selectedItem.Tag as CountryModel).Code);
            }
        }

        /// <summary>
        /// Resource keys are derived from the code, e.g. "de" reads "country_name_de" and
        /// "country_flag_de.svg".
        /// </summary>
        private CountryModel GetCountryModel(string countryCode)
        {
            string name = Helper.Helper.GetLocalizedString("country_name_" + countryCode);
            ImageSource flag = Helper.Helper.GetSvgImageSource("country_flag_" + countryCode + ".svg");
            return new CountryModel()
            {
                Name = name,
                Code = countryCode,
                Flag = flag
            };
        }
        #endregion
    }
}
