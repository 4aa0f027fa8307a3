/*
 * Page that builds a SelectHubViewModel from the supplied navigation and tells it when the page
 * shows or hides, by calling its active and inactive handlers.
 */
using ZenriDex.Controls;
using ZenriDex.Helper;
using ZenriDex.ViewModels;
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectHubPage : ContentPage
    {
        public SelectHubPage(INavigation navigation)
        {
            InitializeComponent();
            // OnAppearing and OnDisappearing cast BindingContext back to SelectHubViewModel, so
            // setting another type here would make them throw.
            BindingContext = new SelectHubViewModel(navigation);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((SelectHubViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((SelectHubViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
