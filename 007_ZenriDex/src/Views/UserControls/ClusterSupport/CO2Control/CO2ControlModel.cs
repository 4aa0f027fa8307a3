/*
 * Shows one CO2 sensor endpoint's reading as ppm text. The constructor fills CO2Value from the
 * Incap data it is given, and UpdateControl refills it the same way on later telemetry. A tap
 * opens the CO2 graph page for this device, cluster and endpoint.
 */
using Newtonsoft.Json.Linq;
using ZenriDex.Helper;
using ZenriDex.Models;
using ZenriDex.Views.Devices;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.Views.UserControls.ClusterSupport.CO2Control
{
    public class CO2ControlModel : ControlModelBase
    {
        private string co2Value;

        public ICommand OnCO2TappedCommand { get; }

        public string CO2Value
        {
            get { return co2Value; }
            set { SetProperty(ref co2Value, value); }
        }

        public CO2ControlModel(string deviceId, string gatewayId, string endpoint, Models.Responses.Incap incap) :base("FF94", endpoint, deviceId, gatewayId)
        {
            DeviceID = deviceId;
            this.clusterId = clusterId;
            OnCO2TappedCommand = new Command(OnCO2Tapped);
            GetInitialValues(incap);
        }

        void GetInitialValues(Models.Responses.Incap incap)
        {
            // When the "0000" attribute is absent, the reading becomes an empty string instead of
            // failing; otherwise its raw text is converted by GetCoSensorInPPM.
            CO2Value =  incap.ContainsKey("0000") ? Helper.Helper.GetCoSensorInPPM(incap["0000"].ToString()) : string.Empty;
        }

        public override void UpdateControl(Models.Responses.Incap incap)
        {
            CO2Value = incap.ContainsKey("0000") ? Helper.Helper.GetCoSensorInPPM(incap["0000"].ToString()) : string.Empty;
        }

        void OnCO2Tapped(object obj)
        {
            Helper.Helper.NavigatePage(new GraphsPage(DeviceID, clusterId, endpoint, GraphTypeEnum.CO2));
        }
    }
}
