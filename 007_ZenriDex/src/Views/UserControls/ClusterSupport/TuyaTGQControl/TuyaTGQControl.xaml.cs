using Rg.Plugins.Popup.Extensions;
using ZenriDex.Helpers;
using ZenriDex.Helpers.Resources;
using ZenriDex.Models.Camera;
using ZenriDex.Models.GoldenClusters;
using ZenriDex.Services.Camera;
using ZenriDex.Styles.Colors;
using ZenriDex.Styles.Fonts;
using ZenriDex.Styles.Gradient;
using ZenriDex.Styles.Sizes;
using ZenriDex.ViewModels.Camera;
using ZenriDex.ViewModels.Cluster;
using ZenriDex.ViewModels.Test;
using ZenriDex.Views.Popups;
using ZenriDex.Views.Temp;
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

        public TuyaTGQControl(TuyaTGQControlModel tuyaTGQControlModel)
        {
            this.BindingContext = tuyaTGQControlModel;
            InitializeComponent();
        }


    }
}
