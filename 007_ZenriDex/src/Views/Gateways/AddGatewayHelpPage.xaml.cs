/*
 * Code-behind for one hub's help page. The hub is handed to a new view model along with the page's
 * Navigation, that model becomes the BindingContext feeding the web view, and lifecycle events are
 * forwarded to its active and inactive handlers.
 */
using ZenriDex.Helper;
using ZenriDex.ViewModels.Gateways;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System;

namespace ZenriDex.Views.Gateways
{
    /// <summary>
    /// Add gateway help page load helppage for selected hub
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddGatewayHelpPage : ContentPage
    {
        //AddGatewayHelpPageViewModel instance
        AddGatewayHelpPageViewModel addGatewayHelpPageViewModel;
        public AddGatewayHelpPage(AddHub hub)
        {
            InitializeComponent();
            this.addGatewayHelpPageViewModel = new AddGatewayHelpPageViewModel(Navigation,hub);
            this.BindingContext = addGatewayHelpPageViewModel;
            // A null hub or an empty HubName falls back to the localized
            // add_gateway_help_page_title string, while a null hub is still passed to the view
            // model above.
            if (hub != null && !String.IsNullOrEmpty(hub.HubName)){
                this.Title = hub.HubName;
            }else{
                this.Title = Helper.Helper.GetLocalizedString("add_gateway_help_page_title");
            }

        }
        protected override void OnAppearing()
        {
            base.OnAppearing();

            addGatewayHelpPageViewModel.OnViewModelActiveAsync(this, EventArgs.Empty);
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            addGatewayHelpPageViewModel.OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
