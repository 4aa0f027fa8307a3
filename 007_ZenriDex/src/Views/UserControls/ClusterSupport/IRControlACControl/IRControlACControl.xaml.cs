/*
 * Creates the card from its markup and binds it to the given model, which supplies the title,
 * subtitle and tap command.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.UserControls.ClusterSupport.IRControlACControl
{
    public partial class IRControlACControl : StackLayout
    {
        public IRControlACControl(IRControlACControlModel irControlACControlModel)
        {
            InitializeComponent();

            this.BindingContext = irControlACControlModel;
        }
    }
}
