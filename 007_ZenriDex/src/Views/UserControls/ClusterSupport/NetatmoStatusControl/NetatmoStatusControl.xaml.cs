/*
 * Builds the card's layout from its markup, then binds it to the given model, which supplies the
 * memory card and power adapter values.
 */
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.UserControls.ClusterSupport.NetatmoStatusControl
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NetatmoStatusControl : Xamarin.Forms.StackLayout
    {
        public NetatmoStatusControl(NetatmoStatusControlModel netatmoStatusControlModel)
        {
            InitializeComponent();

            // The bindings in the markup, including the one that shows or hides the separator,
            // read from this model.
            BindingContext = netatmoStatusControlModel;
        }
    }
}
