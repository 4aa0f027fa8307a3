/*
 * Code-behind for a page that builds an EditHubPageViewModel as its binding context, optionally
 * adds a localized "done" toolbar item bound to that view model's command, and passes the page's
 * appearing and disappearing events to the view model's active and inactive handlers.
 */
using System;
using ZenriDex.Helper;
using ZenriDex.PlatformInterfaces;
using ZenriDex.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views
{
    [XamlCompilationAttribute(XamlCompilationOptions.Compile)]
    public partial class EditHubPage : ContentPage
    {
        private readonly INavigation navigation;
        private ISimpleStorage localStorage;

        public EditHubPage(INavigation navigation, bool hasToolBarButton = false, bool isNavigatedFromAddhub = false)
        {
            this.navigation = navigation;
            InitializeComponent();
            // Passes both the navigation given by the caller and the page's own Navigation
            // property to the view model.
            BindingContext = new EditHubPageViewModel(navigation, hasToolBarButton, Navigation, isNavigatedFromAddhub);

            if (hasToolBarButton)
            {
                // The cast depends on the BindingContext set just above.
                ToolbarItems.Add(new ToolbarItem{Text = Helper.Helper.GetLocalizedString("done"), Command = ((EditHubPageViewModel)BindingContext).ToolbarButtonCommand});
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((EditHubPageViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((EditHubPageViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
