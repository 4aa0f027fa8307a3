/*
 * Shows and writes a camera's boolean attribute "0001" through a bound switch. The view only sets
 * the model as its binding context, so the switch reads and writes IsMutedToggled. The model takes
 * its first value from the outcap in its constructor and later device updates through
 * UpdateControl, and both set the backing field directly. Only a change made through the property
 * setter sends a write to the device, and that write runs on a background task.
 */
using ZenriDex.Data.Device;
using ZenriDex.Helper;
using ZenriDex.Models.Device;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.UserControls.ClusterSupport.CameraMutedControl
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CameraMutedControl : StackLayout
    {
        #region Constructor
        public CameraMutedControl(CameraMutedControlModel cameraMutedControlModel)
        {
            InitializeComponent();
            BindingContext = cameraMutedControlModel;
        }
        #endregion
    }
    public class CameraMutedControlModel : ControlModelBase
    {
        #region Private Members
        private bool isMutedToggled;
        #endregion
        #region Injected Members
        protected IDeviceService DeviceService { get; }
        #endregion
        #region Constructor
        public CameraMutedControlModel(IDeviceService deviceService, string deviceId, string gatewayId, string clusterId, string endpoint, Outcap outcap) : base(
            clusterId, endpoint, deviceId, gatewayId)
        {
            DeviceService = deviceService;
            DeviceID = deviceId;
            GatewayID = gatewayId;
            this.clusterId = clusterId;
            this.endpoint = endpoint;
            GetInitialValue(outcap);
        }
        #endregion
        #region Properties
        public bool IsMutedToggled
        {
            get
            {
                return isMutedToggled;
            }
            set
            {
                // An equal value returns early, so setting the current state again sends no write.
                if (value != isMutedToggled)
                {
                    SetProperty(ref isMutedToggled, value);
                    OnSwitchStateChanged();
                }
            }
        }
        #endregion
        #region Private Methods
        private void GetInitialValue(Outcap outcap)
        {
            // Sets the field rather than the property, so reading the starting state never
            // triggers a device write.
            isMutedToggled = Helper.Helper.TryGetAttribute<bool>(outcap, "0001");
        }
        #endregion
        #region Control Override Methods
        public override void UpdateControl(Outcap outcap)
        {
            var newValue = Helper.Helper.TryGetAttribute<bool>(outcap, "0001");
            // Writes the field directly and skips the setter, so a value reported by the device is
            // not sent back to the device.
            SetProperty(ref isMutedToggled, newValue, nameof(IsMutedToggled));
        }
        #endregion
        #region Private Methods
        private void OnSwitchStateChanged()
        {
            // The write runs on a thread-pool task, and IsMutedToggled is read when the task runs.
            // A failed write turns the switch back.
            bool requested = IsMutedToggled;
            Task.Run(() =>
            {
                var values = new System.Collections.Generic.List<Value>();
                values.Add(new Value
                {
                    id = "0001",
                    datatype = Constants.ToDescriptionString(Constants.DataType.Boolean),
                    value = IsMutedToggled
                });
                return DeviceService.WriteAttributes(DeviceID, endpoint, clusterId, values, null);
            }).ContinueWith(task => Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                if (isMutedToggled == requested)
                    SetProperty(ref isMutedToggled, !requested, nameof(IsMutedToggled));
            }), TaskContinuationOptions.NotOnRanToCompletion);
        }
        #endregion
    }
}
