/*
 * Builds the account details page with a localized title and a view model created from the given
 * navigation service as its binding context, then forwards the page's appearing and disappearing
 * events to that view model.
 */
using ZenriDex.ViewModels.Settings;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Settings
{
    /// <summary>
    /// Page showing the user's account details.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyAccountPage : ContentPage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="T:ZenriDex.Views.Settings.MyAccountPage"/> class.
        /// </summary>
        /// <param name="navigation">Plattform specific navigationservice.</param>
        public MyAccountPage(INavigation navigation = null)
        {
            // Loads the XAML layout, whose bindings resolve against the view model assigned below.
            InitializeComponent();
            this.Title = Helper.Helper.GetLocalizedString("settings_myaccount");
            this.BindingContext = new MyAccountPageViewModel(navigation ?? Navigation);
        }

        /// <summary>
        /// Method runs when this Page appears.
        /// </summary>
        protected override void OnAppearing()
        {
            // The cast relies on BindingContext still holding the constructor's view model; any
            // other type would throw InvalidCastException.
            base.OnAppearing();
            ((MyAccountPageViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        /// <summary>
        /// Method runs when this Page disappears.
        /// </summary>
        protected override void OnDisappearing()
        {
            // Mirrors OnAppearing, so the view model gets a matching inactive notification.
            base.OnDisappearing();
            ((MyAccountPageViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
