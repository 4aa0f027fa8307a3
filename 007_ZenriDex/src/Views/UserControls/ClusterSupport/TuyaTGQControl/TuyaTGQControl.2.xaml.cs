using DalrofenMobileApp.ViewModels.UserControls.ClusterSupport.TuyaTGQControl;
using ZenriDex.ViewModels.UserControls.ClusterSupport.TuyaTGQControl;
using Serilog;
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
