/*
 * A Xamarin.Forms StackLayout built from compiled XAML that can be created without a model or
 * bound to a caller-supplied TuyaTGQControlModel.
 */
using Rg.Plugins.Popup.Extensions;
using ZenriDex.Views.Popups;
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
            // The model is set before InitializeComponent, so the XAML bindings already have it
            // when they are created.
            this.BindingContext = tuyaTGQControlModel;
            InitializeComponent();
        }


    }
}
