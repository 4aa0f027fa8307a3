/*
 * Builds a stack layout holding one bold label. Its BindingContext is the given model, so later
 * changes to LabelText update the label.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace ZenriDex.Views.UserControls.ClusterSupport.LabelControl
{
    /// <summary>
    /// Label Template
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LabelControl : StackLayout
    {
        /// <summary>
        /// Constructor for the LabelControl.
        /// </summary>
        /// <param name="labelControlModel"></param>
        public LabelControl(LabelControlModel labelControlModel)
        {
            InitializeComponent();
            BindingContext = labelControlModel;
        }
    }
}
