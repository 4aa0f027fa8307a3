/*
 * Builds the view model behind a tappable TV list row. All strings are read and formatted once, in
 * the constructor, from the incap attributes and the device service, and the XAML binds to them.
 * Tapping runs OnMenuTappedCommand, which opens the remote-control page.
 */
using System.Windows.Input;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.Data.Device;
using ZenriDex.Views.Devices.Tuya.IR;

namespace ZenriDex.Views.UserControls.ClusterSupport.IRControlTVControl
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IRControlTVControl : StackLayout
    {
        public IRControlTVControl(IRControlTVControlModel irControlTVControlModel)
        {
            InitializeComponent();
            // The view keeps no state of its own; both labels and the tap command bind to this
            // model.
            BindingContext = irControlTVControlModel;
        }
    }

    public class IRControlTVControlModel : ControlModelBase
    {
        private readonly IDeviceService deviceService;

        public ICommand OnMenuTappedCommand { get; }
        
        public IRControlTVControlModel(string? deviceId, string? gatewayId, string? endpoint, Incap incap) :
            base("F201", endpoint, deviceId, gatewayId)
        {
            OnMenuTappedCommand = new Command(OnMenuTapped);
            
            deviceService = DependencyService.Get<IDeviceService>();
            
            // A missing make or model becomes an empty string, so a lone make yields a title like
            // "Sony " with a trailing space instead of failing.
            var tvMake = Helper.Helper.TryGetAttribute<string>(incap, "0002") ?? "";
            var tvModel = Helper.Helper.TryGetAttribute<string>(incap, "0003") ?? "";

            RemoteControlTitle = string.Format(Helper.Helper.GetLocalizedString("ir_control_tv_title"), $"{tvMake} {tvModel}");

            string parentIrRemoteName = "";
            
            var parentIrRemoteDeviceId = Helper.Helper.TryGetAttribute<string>(incap, "0000");

            // The remote name stays empty when the parent id attribute is absent or no device
            // matches that id.
            if (parentIrRemoteDeviceId != null)
            {
                parentIrRemoteName = deviceService.GetDevice(parentIrRemoteDeviceId)?.name ?? "";
            }

            RemoteControlSubtitle = string.Format(Helper.Helper.GetLocalizedString("ir_control_remote_parent"), parentIrRemoteName);
        }

        /// <summary>
        /// Neither string is ever refreshed, so a renamed remote appears only once the row is
        /// rebuilt.
        /// </summary>
        public string RemoteControlSubtitle { get; }
        public string RemoteControlTitle { get; }

        private void OnMenuTapped()
        {
            // The page reuses the already formatted title rather than formatting it again.
            Helper.Helper.NavigatePage(new IRRemoteControlBasePage(
                DeviceID, endpoint, clusterId, 
                false, RemoteControlTitle));
        }
    }
}
