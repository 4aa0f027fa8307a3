/*
 * Shows the launch splash image and passes the page's appearing and disappearing events to an
 * AppInitScreenViewModel, whose IsActivityIndicatorRunning shows and runs the spinner.
 */
using ZenriDex.ViewModels.Launch;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System;

namespace ZenriDex.Views.Launch
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppInitScreen : ContentPage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="T:ZenriDex.Views.Launch.AppInitScreen" /> class.
        /// </summary>
        public AppInitScreen()
        {
            InitializeComponent();

            BindingContext = new AppInitScreenViewModel();
        }

        #region LIFECYCLE
        /// <summary>
        /// Call DI if view is visible
        /// </summary>
        protected override void OnAppearing()
        {
            // The cast assumes BindingContext is still the AppInitScreenViewModel set in the
            // constructor.
            base.OnAppearing();

            ((AppInitScreenViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        /// <summary>
        /// Leave view
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            ((AppInitScreenViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
        #endregion
    }
}
