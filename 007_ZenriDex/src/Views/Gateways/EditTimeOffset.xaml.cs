/*
 * Code-behind that gives the page a new EditTimeOffsetViewModel built from the supplied navigation
 * and uses it as the binding context. It forwards each appearing and disappearing event to that
 * view model's activation hooks, so its logic runs every time the page is shown or hidden.
 */
using ZenriDex.ViewModels.Gateways;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Gateways
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditTimeOffset : ContentPage
    {
        #region ctor
        public EditTimeOffset(INavigation navigation)
        {
            // Builds the XAML controls, whose bindings then resolve against the view model
            // assigned below.
            InitializeComponent();

            //set the view model for the control
            BindingContext = new EditTimeOffsetViewModel(navigation);
        }
        #endregion

        #region Content Page
        /// <summary>
        /// The cast assumes BindingContext is still the view model set in the constructor; another
        /// object there throws InvalidCastException.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            //call any logic needed when page is loading
            //Attention: The activation of the viewmodel is only needed if the page is dependend on parameters form a parent page
            ((EditTimeOffsetViewModel)BindingContext).OnViewModelActive(this, EventArgs.Empty);
        }
        /// <summary>
        /// Pairs with OnAppearing, so every activation of the view model gets a matching
        /// deactivation.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            //call any logic needed when page is unloaded
            ((EditTimeOffsetViewModel)BindingContext).OnViewModelInactive(this, EventArgs.Empty);
        }

        #endregion
    }
}
