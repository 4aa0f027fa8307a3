using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.ViewModels.GatewayBackup;
using ZenriDex.Files;

namespace ZenriDex.Views.GatewayBackup
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GatewayRestorePage : ContentPage
    {
        public GatewayRestorePage()
        {

            InitializeComponent();
            ApplyStateBindings();
            this.Title = Locator.Current.Resolve<IAppResources>().GetString("gatewayBackup_Page_Lib_Title");
        }

        private void ApplyStateBindings()
        {
            Stacklayout.SetBinding(StateLayout.CurrentStateProperty, nameof(GatewayRestoreViewModel.CurrentState));
            Stacklayout.SetBinding(StateLayout.CurrentCustomStateKeyProperty, nameof(GatewayRestoreViewModel.CustomState));
        }
    }
}
