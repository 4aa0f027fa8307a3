/*
 * Code-behind for the hub list page. It builds its view model with the page's Navigation, binds it
 * as BindingContext, and forwards appearing and disappearing to the view model's active and
 * inactive handlers.
 */
using ZenriDex.ViewModels.Gateways;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.Helper;
using System;

namespace ZenriDex.Views.Gateways
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddGatewayList : ContentPage
    {
        AddGatewayListViewModel addGatewayListViewModel;
        public AddGatewayList()
        {
            InitializeComponent();
            this.addGatewayListViewModel = new AddGatewayListViewModel(Navigation);
            this.BindingContext = addGatewayListViewModel;
            // Resets SelectedItem to null after every pick, so the row highlight clears and the
            // same hub can be tapped again.
            this.listView.ItemSelected += (sender, e) => { ((ListView)sender).SelectedItem = null; };
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();

            addGatewayListViewModel.OnViewModelActiveAsync(this, EventArgs.Empty);
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            addGatewayListViewModel.OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
