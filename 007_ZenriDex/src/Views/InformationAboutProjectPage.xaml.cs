/*
 * Xamarin.Forms page that builds its view model around the page's Navigation, makes it the binding
 * context, and tells it each time the page appears.
 */
using System;
using Xamarin.Forms.Xaml;
using ZenriDex.ViewModels;

namespace ZenriDex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InformationAboutProjectPage : Xamarin.Forms.ContentPage
    {
        private InformationAboutProjectPageViewModel informationAboutProjectPageViewModel;

        public InformationAboutProjectPage()
        {
            InitializeComponent();
            // Runs after the XAML has loaded, so its bindings resolve against this view model.
            InitializeViewModel();
        }

        private void InitializeViewModel()
        {
            informationAboutProjectPageViewModel = new InformationAboutProjectPageViewModel(Navigation);
            BindingContext = informationAboutProjectPageViewModel;
        }

        protected override void OnAppearing()
        {
            // Casts BindingContext, so replacing it with another type throws InvalidCastException
            // here.
            base.OnAppearing();
            ((InformationAboutProjectPageViewModel)this.BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }
    }
}
