/*
 * Creates the support screen's view model and marks it active when the page appears or the app
 * resumes, and inactive when the page disappears. The resume subscription exists only between
 * appearing and disappearing.
 */
using ZenriDex.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SupportPage : ContentPage
    {
        public SupportPage()
        {
            InitializeComponent();
            // The lifecycle handlers cast BindingContext back to this type, so replacing it breaks
            // them.
            BindingContext = new SupportPageViewModel();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            (BindingContext as SupportPageViewModel).OnViewModelActive(this, EventArgs.Empty);
            (Xamarin.Forms.Application.Current as App).OnResumeHandler += Handle_OnResumeHandler;

        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            (BindingContext as SupportPageViewModel).OnViewModelInactive(this, EventArgs.Empty);
            (Xamarin.Forms.Application.Current as App).OnResumeHandler -= Handle_OnResumeHandler;
        }

        /// <summary>
        /// Runs only while the page is shown, so a resume refreshes the data without a new
        /// appearance.
        /// </summary>
        void Handle_OnResumeHandler(object sender, EventArgs e)
        {
            (BindingContext as SupportPageViewModel).OnViewModelActive(this, EventArgs.Empty);
        }
    }
}
