using ZenriDex.ViewModels;
using ZenriDex.ViewModels.ConfigurationPage.NodeConfigurationPage;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.UserControls.ClusterSupport.TuyaTGQControl
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TuyaTGQControl : StackLayout
    {
        public TuyaTGQControl()
        {
            InitializeComponent();
        }
    }
}
