using System.Windows.Input;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using Xamarin.Forms;

namespace ZenriDex.Views.UserControls.ClusterSupport.VOCControl
{
    /// <summary>
    /// The VOCControlModel  inherits<see cref="ControlModelBase"/>
    /// </summary>
    public class VOCControlModel : ControlModelBase
    {
        /// <summary>
        /// Command triggered when user taps on the navigation arrow
        /// </summary>
        public ICommand OnVOCTappedCommand { get; }

        /// <summary>
        /// Property for the VOC Value
        /// </summary>
        private string vocValue;
        public string VOCValue
        {
            get => vocValue;
            set
            {
                SetProperty(ref vocValue, value);
            }
        }

        /// <summary>
        /// Constructor with parameters to fetch the Gateway ID & Endpoint
        /// </summary>
        /// <param name="deviceId"></param>
        /// <param name="gatewayId"></param>
        /// <param name="endpoint"></param>
        /// <param name="incap"></param>
        public VOCControlModel(string deviceId, string gatewayId, string endpoint, Incap incap) : base("FF95", endpoint, deviceId, gatewayId)
        {
            DeviceID = deviceId;
            OnVOCTappedCommand = new Command(OnVOCTapped);
            GetInitialValues(incap);
        }

        /// <summary>
        /// GetInitialValues to populate the Control with the initial values
        /// </summary>
        /// <param name="incap"></param>
        private void GetInitialValues(Incap incap)
        {
            VOCValue = incap.ContainsKey("0000") ? Helper.Helper.GetVOCSensorInPPB(incap["0000"].ToString()) : string.Empty;
        }

        /// <summary>
        /// UpdateControl to update the UI
        /// </summary>
        /// <param name="incap"></param>
        public override void UpdateControl(Incap incap)
        {
            VOCValue = incap.ContainsKey("0000") ? Helper.Helper.GetVOCSensorInPPB(incap["0000"].ToString()) : string.Empty;
        }
        
        /// <summary>
        /// OnVOCTapped to trigger when user taps on nav arrow to navigate to graphs page
        /// </summary>
        private void OnVOCTapped()
        {
            Helper.Helper.NavigatePage(new Devices.GraphsPage(DeviceID, "FF95", endpoint, GraphTypeEnum.VOC));
        }
    }
}
