/*
 * Creates its own view model as the binding context and forwards the page's appear and disappear
 * events to it, so the view model is active only while the screen is shown.
 */
using System;
using ZenriDex.ViewModels.Homes;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Homes
{
    public partial class PhysicalToVirtualGatewayConfirmPage : ContentPage
    {
        /// <summary>
        /// Throws if BindingContext is replaced by another type.
        /// </summary>
        public PhysicalToVirtualGatewayConfirmViewModel ViewModel => (PhysicalToVirtualGatewayConfirmViewModel)BindingContext;

        public PhysicalToVirtualGatewayConfirmPage()
        {
            InitializeComponent();
            BindingContext = new PhysicalToVirtualGatewayConfirmViewModel();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Not awaited, so appearing completes before activation finishes.
            ViewModel.OnViewModelActiveAsync(this, EventArgs.Empty);
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ViewModel.OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
