/*
 * Code-behind for a grid whose layout comes from compiled XAML and whose bindings read from a
 * model passed in.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.UserControls.ClusterSupport.DeviceRulesControl
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeviceRulesControl : Grid
    {
        public DeviceRulesControl(DeviceRulesControlModel deviceRulesControlModel)
        {
            InitializeComponent();

            // The layout's bindings to RuleIconSource, RulesCount and OnRuleTappedCommand resolve
            // against this model.
            this.BindingContext = deviceRulesControlModel;
        }
    }
}
