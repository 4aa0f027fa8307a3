using ZenriDex.Data.Device;
using ZenriDex.Data.Gateway;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Devices.Tuya.IR
{
    /// <summary>
    /// ircode without powerstate (BroadLink)
    /// </summary>
    public class FanRemoteControlViewModel : ViewModelBaseFody
    {
        #region Fields
        protected IDeviceService deviceService;
        private string cmdid;
        private string commandValue;
        private bool showNumbers;
        #endregion
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FanRemoteControlViewModel"/> class.
        /// <param name="deviceId">The id of the device.</param>
        /// <param name="endpointId">The id of the endpoint that holds the remote cluster.</param>
        /// <param name="clusterId">The id of the remote cluster.</param>
        /// </summary>
        public FanRemoteControlViewModel(string deviceId, string endpointId, string clusterId)
        {
            TapCommand = new Command(OnTapped);
            NumberCommand = new Command(OnNumberTapped);
            NumberBackCommand = new Command(OnNumberBackTapped);
            deviceService = DependencyService.Get<IDeviceService>();

            DeviceId = deviceId;
            EndpointId = endpointId;
            ClusterId = clusterId;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the power button. back
        /// </summary>
        public ICommand NumberBackCommand { get; }

        /// <summary>
        /// Gets the power button. number
        /// </summary>
        public ICommand NumberCommand { get; }

        /// <summary>
        /// Gets a value indicating whether the playback controls should be displayed.
        /// </summary>
        /// <value><c>true</c> if the normal playback controls should be display; otherwise, <c>false</c> if the command buttons should be displayed.</value>
        public bool ShowPlaybackControls => !ShowNumbers;

        /// <summary>
        /// Gets the Remote up Command
        /// </summary>
        public ICommand TapCommand { get; }

        public bool ShowNumbers { get => showNumbers; set { if (showNumbers == value) return; showNumbers = value; OnPropertyChanged(nameof(ShowPlaybackControls)); OnPropertyChanged(nameof(ShowNumbers)); } }

        #endregion

        #region Protected Properties

        /// <summary>
        /// Gets the id of the cluster.
        /// </summary>
        protected string ClusterId { get; }

        /// <summary>
        /// Gets the id of the device.
        /// </summary>
        protected string DeviceId { get; }

        /// <summary>
        /// Gets the id of the endpoint.
        /// </summary>
        protected string EndpointId { get; }
        #endregion

        #region Command Handling

        private void OnNumberBackTapped(object s)
        {
            ShowNumbers = false;
        }

        private void OnNumberTapped(object s) => ShowNumbers = true;

        public bool powerSwitch;
        private void OnTapped(object s)
        {
            var command = s as string;
            if (command != null)
            {
                switch (command)
                {
                    case "01":
                        if (!powerSwitch)
                        {
                            cmdid = "00";
                            powerSwitch = true;
                        }
                        else
                        {
                            cmdid = "01";
                            powerSwitch = false;
                        }
                        break;
                    case "02":
                        cmdid = "02";
                        break;
                    case "03":
                        cmdid = "03";
                        break;
                }
            }
            var sendId = cmdid;
            Task.Run(() =>
            {
                deviceService.SendActionCommand(DeviceId, EndpointId, ClusterId, sendId, null);
                return;
            });

        }
        #endregion
    }
}
