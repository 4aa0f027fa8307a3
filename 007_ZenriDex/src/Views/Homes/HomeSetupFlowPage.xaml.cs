/*
 * Hosts the home setup flow: the constructor builds its own view model from the gateway name and
 * question flag, and page appear and disappear events are forwarded to that view model's active
 * and inactive handlers.
 */
using System;
using ZenriDex.ViewModels.Homes;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Homes
{
    public partial class HomeSetupFlowPage : ContentPage
    {
        /// <summary>
        /// Casts BindingContext on each access, so replacing it with another type makes this throw.
        /// </summary>
        new public HomeSetupFlowViewModel ViewModel => (HomeSetupFlowViewModel)BindingContext;

        public HomeSetupFlowPage(string gatewayname = null, bool IsQuestionOne = true)
        {
            InitializeComponent();
            // Set after InitializeComponent so the XAML bindings resolve against this view model.
            this.BindingContext = new HomeSetupFlowViewModel(gatewayname, IsQuestionOne);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ViewModel.OnViewModelActiveAsync(this, EventArgs.Empty);

        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ViewModel.OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
