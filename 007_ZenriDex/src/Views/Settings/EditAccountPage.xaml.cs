/*
 * The account's web page for editing the user's data (EditAccountPageViewModel); the web
 * view's cookies are read after each navigation. The close button shows when the page is modal.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.ViewModels.Settings;

namespace ZenriDex.Views.Settings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditAccountPage : ContentPage
    {
        readonly EditAccountPageViewModel viewModel;

        public EditAccountPage(bool showCloseButton = false)
        {
            InitializeComponent();
            BindingContext = viewModel = new EditAccountPageViewModel();
            if (!showCloseButton)
                ToolbarItems.Remove(closeButton);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            viewModel.OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            viewModel.OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
