/*
 * Hosts the remote-count tile and uses the supplied model as its binding context for title, count,
 * icon and tap command.
 */
using ZenriDex.Helper;
using Xamarin.Forms;

namespace ZenriDex.Views.UserControls.ClusterSupport.IRControl
{
    public partial class IRControl : StackLayout
    {
        public IRControl(IRControlModel irControlModel)
        {
            // Initialize component
            InitializeComponent();
            BindingContext = irControlModel;
        }
    }
}
