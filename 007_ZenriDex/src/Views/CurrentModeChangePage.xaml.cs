/*
 * Code-behind for a Xamarin.Forms page that builds its own ModeChangeViewModel, binds the page to
 * it, and tells it when the page appears or disappears.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.ViewModels;
using ZenriDex.Models.Gateway;

namespace ZenriDex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CurrentModeChangePage : ContentPage
    {
        ModeChangeViewModel modeChangeVM = null;

        public CurrentModeChangePage(string Mode, GatewayModel selectedGateway)
        {
            InitializeComponent();
            // The view model gets this page's Navigation, so it can push or pop pages without
            // holding the page.
            modeChangeVM = new ModeChangeViewModel(this.Navigation);
            BindingContext = modeChangeVM;
        }

        protected override void OnAppearing()
        {
            // The view model is told it is active before the base appearing logic runs.
            modeChangeVM.OnViewModelActiveAsync(this, System.EventArgs.Empty);
            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            modeChangeVM.OnViewModelInactiveAsync(this, System.EventArgs.Empty);
            base.OnDisappearing();
        }
    }
}
