/*
 * Code-behind for a Xamarin.Forms page that passes its navigation to a view model and tells it
 * when the page becomes active or inactive, including when the app resumes while the page is
 * shown.
 */
using System;
using ZenriDex.ViewModels;
using Xamarin.Forms;

namespace ZenriDex.Views
{
    public partial class ExplorePage : ContentPage
    {
        public ExplorePage()
        {
            InitializeComponent();

            // The view model receives this page's Navigation so it can navigate from this page.
            BindingContext = new ExplorePageViewModel(this.Navigation);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            (BindingContext as ExplorePageViewModel).OnViewModelActiveAsync(this, EventArgs.Empty);

            (Application.Current as App).OnResumeHandler += Handle_OnResumeHandler;
        }

        /// <summary>
        /// Unsubscribing here stops resume events from re-activating the view model while the page
        /// is off screen.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            (BindingContext as ExplorePageViewModel).OnViewModelInactiveAsync(this, EventArgs.Empty);

            (Application.Current as App).OnResumeHandler -= Handle_OnResumeHandler;
        }

        private void Handle_OnResumeHandler(object sender, EventArgs e)
        {
            (BindingContext as ExplorePageViewModel).OnViewModelActiveAsync(this, EventArgs.Empty);
        }
    }
}
