/*
 * Shows a device's carbon monoxide reading by converting the incap entry under "0000" to ppm and
 * binding it through the tile's model.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;

namespace ZenriDex.Views.UserControls.ClusterSupport.COSensorControl
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class COSensorControl : StackLayout
    {
        public COSensorControl(ICOSensorValClickedListener cosensorClickedListener, string endpoint, string clusterId,Incap incap)
        {
            // Stays empty when the key is missing, so the tile shows no reading.
            string co=string.Empty;
            if (incap.ContainsKey("0000"))
            {
                co = Helper.Helper.GetCoSensorInPPM(incap["0000"].ToString());
            }
            // Set before InitializeComponent so the XAML bindings find this model when they are
            // created.
            BindingContext = new COSensorControlModel(cosensorClickedListener, endpoint, clusterId,co);
            InitializeComponent();
        }
    }
}
