using ZenriDex.Views.Common;
using ZenriDex.ViewModels.GatewayBackup;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.GatewayBackup
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GatewayBackupPage : ContentPage
    {
    }
}
