/*
 * Lists the countries that have app-intro help and opens that help for a tapped country. The
 * constructor wires the commands and resolves the configuration service. The first activation
 * fills CountriesCollection from the service's supported-country codes, turning each code into a
 * localized name and a flag image. Tapping a country pushes its help page onto the navigation
 * passed in, and Close pops the modal that this page is shown in.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using ZenriDex.Controls;
using ZenriDex.Data.Configuration;
using ZenriDex.Helper;
using ZenriDex.PlatformInterfaces;
using ZenriDex.Views;
using Xamarin.Forms;

namespace ZenriDex.ViewModels
{
    public class InformationAboutProjectPageViewModel : ViewModelBase
    {
        Xamarin.Forms.INavigation navigation;
        private IConfigurationService configurationService;

        public ICommand OnCountryTapCommand { get; }

        public InformationAboutProjectPageViewModel(Xamarin.Forms.INavigation navigation)
        {
            this.navigation = navigation;
            CloseClickCommand = new Command(OnCloseClickCommand);
            CountriesCollection = new ObservableCollection<CountryModel>();
            configurationService = DependencyService.Get<IConfigurationService>();
            OnCountryTapCommand = new Command<CountryModel>(OnCountryTap);
        }

        /// <summary>
        /// item.Code decides which country's help page opens; a null item would throw here.
        /// </summary>
        private void OnCountryTap(CountryModel item)
        {
            navigation.PushAsync(new AppIntroHelp(item.Code));
        }

        public ICommand CloseClickCommand { get; }
        public ObservableCollection<CountryModel> CountriesCollection { get; set; }

        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            // Filling only when the collection is empty keeps repeated activations from adding
            // duplicate countries.
            if (CountriesCollection.Count==0)
            {
                foreach(string countryCode in configurationService.GetAppIntroSupportedCountries())
                {
                    CountriesCollection.Add(GetCountryModel(countryCode));
                }
            }

            base.OnViewModelActiveAsync(sender, eventArgs);
        }

        /// <summary>
        /// Both resource keys are built from the code, so a code "de" looks up "country_name_de"
        /// and the image "country_flag_de.svg".
        /// </summary>
        private CountryModel GetCountryModel(string countryCode)
        {
            return new CountryModel
            {
                Name = Helper.Helper.GetLocalizedString("country_name_" + countryCode),
                Code = countryCode,
                Flag = Helper.Helper.GetSvgImageSource($"country_flag_{countryCode}.svg", "")
            };
        }

        void OnCloseClickCommand()
        {
            navigation.PopModalAsync();
        }
    }


    public class CountryModel
    {
        public string Name { get; set; }
        public string Code { get; set; }
        public ImageSource Flag { get; set; }
    }
}
