/*
 * Shows one device's mold sensor reading and opens its graph page when tapped. The constructor
 * fills the value from an Incap. UpdateControl refills it from each new Incap. MoldSensorValue is
 * set through SetProperty, so a bound view refreshes whenever MapFromIncap runs.
 */
using System.Windows.Input;
using ZenriDex.Data.Gateway;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using ZenriDex.Views.Devices;
using Xamarin.Forms;

namespace ZenriDex.Views.UserControls.ClusterSupport.MoldDetectorControl
{
    /// <summary>
    /// MoldDetectorControlViewModel, serves as a view model for the mold detector control.
    /// </summary>

    public class MoldDetectorControlViewModel : ControlModelBase
    {
        /// <summary>
        /// Not shown on screen; it is kept only so a tap can hand it to the graphs page.
        /// </summary>
        private string deviceId;

        private string moldSensorValue;

        protected IGatewayService GatewayService { get; }
        public MoldDetectorControlViewModel(string deviceId, string endpoint, string clusterId, Incap incap, IGatewayService gatewayService)
            : base(clusterId, endpoint)
        {
            this.deviceId = deviceId;
            this.GatewayService = gatewayService;
            MapFromIncap(incap);
            // The command is created after the first mapping, and NavigateToGraphPage ignores the
            // parameter it is given.
            OnMoldSensorTappedCommand = new Command(NavigateToGraphPage);
        }

        public ICommand OnMoldSensorTappedCommand { get; }

        public string MoldSensorValue
        {
            get => this.moldSensorValue;
            set => SetProperty(ref this.moldSensorValue, value);
        }
        /// <summary>
        /// Maps from the view Model Incap from  POCO the cluster Incap
        /// </summary>
        /// <param name="incap"></param>
        public void MapFromIncap(Incap incap)
        {
            // Reads attribute "0055" as a string, then passes it through ComputeTemperature, so
            // the bound text holds the converted form rather than the raw attribute.
            string moldSensorValue = Helper.Helper.TryGetAttribute<string>(incap, "0055");
            MoldSensorValue = Helper.Helper.ComputeTemperature(moldSensorValue);
        }
        /// <summary>
        /// Description: Method to navigate to graph page on Tap
        /// </summary>
        void NavigateToGraphPage(object obj)
        {
            // The page push is queued onto the main thread, where Xamarin.Forms navigation must
            // run.
            Device.BeginInvokeOnMainThread(() =>
            {
                Helper.Helper.NavigatePage(new GraphsPage(this.deviceId, clusterId, endpoint, GraphTypeEnum.DewPoint));
            });
        }
        public override void UpdateControl(Incap incap)
        {
            MapFromIncap(incap);
        }
    }
}
