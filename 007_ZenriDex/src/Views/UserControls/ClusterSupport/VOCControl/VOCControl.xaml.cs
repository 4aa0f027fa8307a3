/*
 * Builds the card from its markup and binds it to the given model, which supplies the displayed
 * value and the tap command.
 */
using ZenriDex.Controls;
using ZenriDex.Helper;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static ZenriDex.Helper.DeviceHelper;

namespace ZenriDex.Views.UserControls.ClusterSupport.VOCControl
{
    public partial class VOCControl: StackLayout
    {
        public VOCControl(VOCControlModel vOCControlModel)
        {
            InitializeComponent();
            // The value label and the tap gesture on the frame read their bindings from this
            // model.
            BindingContext = vOCControlModel;
        }
	}
}
