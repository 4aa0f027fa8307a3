/*
 * Builds a view model from the given country code and the page's own navigation, makes it the
 * binding source for the page's XAML, then tells it each time the page appears or disappears.
 */
using ZenriDex.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppIntroHelp : ContentPage
    {
        #region Constructors

        public AppIntroHelp(string countryCode)
        {
            InitializeComponent();

            BindingContext = new AppIntroHelpViewModel(countryCode, Navigation);
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// The cast below fails if BindingContext was replaced with anything other than
        /// AppIntroHelpViewModel, so keep the constructor's assignment.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();

            ((AppIntroHelpViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            ((AppIntroHelpViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }

        #endregion Methods
    }
}
