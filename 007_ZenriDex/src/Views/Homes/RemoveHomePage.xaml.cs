/*
 * Code-behind for the remove-home page, which creates its own view model as binding context and
 * tells it each time the page appears or disappears.
 */
using ZenriDex.ViewModels.Homes;
using System;
using Xamarin.Forms;

namespace ZenriDex.Views.Homes
{
    public partial class RemoveHomePage : ContentPage
    {
        /// <summary>
        /// Casts BindingContext on each access, so setting a context of another type makes this
        /// throw.
        /// </summary>
        public RemoveHomeViewModel ViewModel => (RemoveHomeViewModel)this.BindingContext;

        public RemoveHomePage()
        {
            InitializeComponent();
            this.BindingContext = new RemoveHomeViewModel();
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
