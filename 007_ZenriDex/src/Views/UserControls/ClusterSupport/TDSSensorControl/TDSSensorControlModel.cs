/*
 * Holds the display text for a TDS reading taken from attribute "0000" of an Incap, both at
 * construction and on every UpdateControl call. It also exposes a command that opens a TDS graph
 * page for the same device, cluster and endpoint.
 */
using OxyPlot;
using System.Windows.Input;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using ZenriDex.Views.Devices;
using Xamarin.Forms;

namespace ZenriDex.Views.UserControls.ClusterSupport.TDSSensorControl
{
    public class TDSSensorControlModel : ControlModelBase
    {
        private string tdsValue;

        public string TDSValue
        {
            get { return tdsValue; }
            set { SetProperty(ref tdsValue, value); }
        }

        public ICommand OnOpenGraphTappedCommand { get; }

		public TDSSensorControlModel(string deviceId, string gatewayId, string endpoint, string clusterId, Incap incap)
			: base(clusterId, endpoint, deviceId, gatewayId)
		{
			GetInitialValues(incap);
			OnOpenGraphTappedCommand = new Command(() => Helper.Helper.NavigatePage(new GraphsPage(DeviceID, this.clusterId, this.endpoint, GraphTypeEnum.TDS)));
		}

        private void GetInitialValues(Incap incap)
        {
            // If "0000" is absent, the text is set to an empty string rather than kept unchanged.
            TDSValue = incap.ContainsKey("0000") ? Helper.Helper.GetTDSSensorValueWithUnits(incap["0000"].ToString()) : string.Empty;
        }

        public override void UpdateControl(Incap incap)
        {
            // Uses the same rule as GetInitialValues, so an update without "0000" clears the value
            // shown earlier.
            TDSValue = incap.ContainsKey("0000") ? Helper.Helper.GetTDSSensorValueWithUnits(incap["0000"].ToString()) : string.Empty;
        }
    }
}
