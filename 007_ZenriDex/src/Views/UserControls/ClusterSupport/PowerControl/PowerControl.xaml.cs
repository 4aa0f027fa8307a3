/*
 * Builds the power card's bindings from an Incap reading set. Wattage comes from
 * Helper.ComputeWattage only when keys "0400", "0301" and "0302" are all present, and total energy
 * comes from "0000". Both strings go to a PowerControlModel that becomes the BindingContext.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using ZenriDex.Helper;
using ZenriDex.Models.Responses;

namespace ZenriDex.Views.UserControls.ClusterSupport.PowerControl
{    
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PowerControl : StackLayout
    {
        public PowerControl(IPowerClickedListener powerClickedListener, string endpoint,string clusterId, Incap incap)
        {
            string watt = string.Empty;
            string overallPower = string.Empty;

            // All three readings are required; otherwise watt keeps its initial value.
            if (incap.ContainsKey("0400") && incap.ContainsKey("0301") && incap.ContainsKey("0302"))
            {
                watt = Helper.Helper.ComputeWattage(incap["0400"].ToString(), incap["0301"].ToString(),incap["0302"].ToString());
            }

            if (incap.ContainsKey("0000"))
            {
                double val = Convert.ToDouble(incap["0000"]);
                // For example, a stored 1234 gives 12.34, which "0.0" renders as "12.3 kWh".
                double overall = val / 100;
                overallPower = overall.ToString("0.0") + " " + Helper.Helper.GetLocalizedString("device_details_kwh");
            }
            else
            {
                // A missing total shows "0.0 kWh" instead of being left blank.
                overallPower = 0.0.ToString("0.0") + " " + Helper.Helper.GetLocalizedString("device_details_kwh");
            }


            BindingContext = new PowerControlModel(powerClickedListener,endpoint,clusterId,watt,overallPower);
            InitializeComponent();
        }
    }
}
