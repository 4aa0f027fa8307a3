/*
 * Loads the compiled markup for a fan remote list item and binds it to the model supplied by the
 * caller.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.UserControls.ClusterSupport.IRControlFanControl
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IRControlFanControl : StackLayout
    {
        public IRControlFanControl(IRControlFanControlModel irControlFanControlModel)
        {
            InitializeComponent();
            // The markup's bindings read the title, subtitle and tap command from this model, so
            // it must expose those names.
            BindingContext = irControlFanControlModel;
        }
    }
}
