/*
 * Builds the binding context from the sensor reading, then loads the XAML, so the value label
 * shows the reading with its localized unit only when that reading parses as a number.
 */
using ZenriDex.Models.Responses;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using ZenriDex.Helper;

namespace ZenriDex.Views.UserControls.ClusterSupport.PressureControl
{
    [XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class PressureControl : StackLayout
    {
        public PressureControl(string endpoint, Incap incap)
        {
            var valUnit = string.Empty;
            double val;
            // A missing key or non-numeric reading leaves valUnit empty; the raw text, not the
            // parsed val, is displayed.
            if (incap.ContainsKey("0000") && double.TryParse(incap["0000"].ToString(), out val))
            {
                 valUnit = incap["0000"] + " " + Helper.Helper.GetLocalizedString("PressureUnit");
            }

            BindingContext = new PressureControlModel(endpoint, "0405", valUnit);

            InitializeComponent();
        }
    }
}
