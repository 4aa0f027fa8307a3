/*
 * Loads the page's XAML layout and binds it to a view model built from the given service.
 */
using Xamarin.Forms;
using ZenriDex.ViewModels.Settings;
using ZenriDex.Helper;


namespace ZenriDex.Views.Settings
{
    public partial class ServiceDetailsPage : ContentPage
    {
        public ServiceDetailsPage(ServicesModel servicesModel)
        {
            InitializeComponent();

            // The XAML bindings Title, Icon, Text and MoreInfoCommand all read from this view
            // model.
            BindingContext = new ServiceDetailsPageViewModel(servicesModel);
        }
    }
}
