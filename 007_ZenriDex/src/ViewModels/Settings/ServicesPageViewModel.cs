/*
 * Supplies the services list. On construction it resolves IConfigurationService and builds a fixed
 * two-entry collection, with texts from localized string keys and links from application
 * configuration. It also creates a command that opens a ServiceDetailsPage for the tapped entry.
 */
using System.Collections.Generic;
using System.Windows.Input;
using ZenriDex.Data.Configuration;
using ZenriDex.Helper;
using ZenriDex.Views.Settings;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Settings
{
    public class ServicesPageViewModel:ViewModelBaseFody
    {
        IConfigurationService configurationService;
 
        List<ServicesModel> servicesCollection;

        public ServicesPageViewModel()
        {
            // Must be resolved before SetUI, which reads each entry's link from it.
            configurationService = DependencyService.Get<IConfigurationService>();

            SetUI();

            // Typed command, so its parameter must be a ServicesModel.
            SelectItemCommand = new Command<ServicesModel>(OnSelectItemTapped);
        }

        public ICommand SelectItemCommand { get; }

        public List<ServicesModel> ServicesCollection
        {
            get => servicesCollection;
            set => SetProperty(ref servicesCollection, value);
        }

        void SetUI()
        {
            // Replaced as a whole list through SetProperty. Each entry pairs an SVG icon with a
            // localized list title, detail title and body text, plus a configured link.
            ServicesCollection = new List<ServicesModel>{
                new ServicesModel(){
                    Icon = Helper.Helper.GetSvgImageSource("logo_hb_hws.svg"),
                    ListTitle = Helper.Helper.GetLocalizedString("services_installation_service_list_title"),
                    Title =Helper.Helper.GetLocalizedString("services_installation_service_title"),
                    Text = Helper.Helper.GetLocalizedString("services_installation_service_text"),
                    Link = configurationService.GetApplicationConfigurationValue("services_installation_service_link")
                },
                new ServicesModel(){
                    Icon = Helper.Helper.GetSvgImageSource("logo_rv.svg"),
                    ListTitle = Helper.Helper.GetLocalizedString("services_insurance_list_title"),
                    Title = Helper.Helper.GetLocalizedString("services_insurance_title"),
                    Text = Helper.Helper.GetLocalizedString("services_insurance_text"),
                    Link = configurationService.GetApplicationConfigurationValue("services_insurance_link")
                },

            };
        }

        void OnSelectItemTapped(ServicesModel servicesModel)
        {
            // Passes the tapped model itself; the detail view model copies its fields except
            // ListTitle.
            Helper.Helper.NavigatePage(new ServiceDetailsPage(servicesModel));
        }
    }

    /// <summary>
    /// Plain data holder with no change notification. ServiceDetailsPageViewModel copies Icon,
    /// Title, Text and Link but not ListTitle.
    /// </summary>
    public class ServicesModel
    {
        public ImageSource Icon { get; set; }

        public string ListTitle { get; set; }

        public string Title { get; set; }

        public string Text { get; set; }

        public string Link { get; set; }
    }
}
