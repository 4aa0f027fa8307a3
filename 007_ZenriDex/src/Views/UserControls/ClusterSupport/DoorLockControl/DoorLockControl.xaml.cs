/*
 * Shows a lock switch for a door-lock endpoint, whose state comes from attribute "0000" in the
 * incap data. The control sets the switch and binds a DoorLockControlModel with cluster id "0101".
 * The model keeps the switch state and its localized label in step, and tells the listener when
 * the state changes. Callers can set ShouldSendRequest to false to silence the next notification.
 */
using ZenriDex.Models.Responses;
using Xamarin.Forms;

namespace ZenriDex.Views.UserControls.ClusterSupport.DoorLockControl
{
    public partial class DoorLockControl : StackLayout
    {
        public DoorLockControl(string endpoint, Incap incap, IDoorLockStateChangedListener doorLockStateChangedListener)
        {
            InitializeComponent();

            // Without attribute "0000" no BindingContext is set, so the switch keeps its default
            // state and nothing is bound.
            if (incap.ContainsKey("0000"))
            {
                // Only "01" means locked; any other value, such as "00" or "02", shows as
                // unlocked.
                var isLocked = incap["0000"].ToString() == "01";

                switchControl.IsToggled = isLocked;

                var model = new DoorLockControlModel(isLocked ? Helper.Helper.GetLocalizedString("locked") : Helper.Helper.GetLocalizedString("unlocked"), isLocked, doorLockStateChangedListener, "0101", endpoint);

                BindingContext = model;
            }
        }
    }

    public class DoorLockControlModel : ControlModelBase
    {
        /// <summary>
        /// Set to false just before changing IsSwitchEnabled to skip one listener call; the setter
        /// turns it back to true.
        /// </summary>
        public bool ShouldSendRequest { get; set; }

        private string switchText;
        private bool isSwitchEnabled;
        private IDoorLockStateChangedListener doorLockStateChangedListener;
        #region Initialisation
        public DoorLockControlModel(string switchText, bool isSwitchEnabled, IDoorLockStateChangedListener doorLockStateChangedListener, string clusterId, string endpoint) : base(clusterId, endpoint)
        {
            this.switchText = switchText;
            this.isSwitchEnabled = isSwitchEnabled;
            this.doorLockStateChangedListener = doorLockStateChangedListener;
            this.ShouldSendRequest = true;
        }
        #endregion

        #region Public properties
        public string SwitchText
        {
            get { return switchText; }
            set
            {
                SetProperty(ref switchText, value);
            }
        }

        public bool IsSwitchEnabled
        {
            get { return isSwitchEnabled; }
            set
            {
                // Setting the current value changes no text and sends nothing.
                if (value != isSwitchEnabled)
                {
                    SetProperty(ref isSwitchEnabled, value);

                    if (value)
                    {
                        SwitchText = Helper.Helper.GetLocalizedString("locked");
                    }
                    else
                    {
                        SwitchText = Helper.Helper.GetLocalizedString("unlocked");
                    }

                    if (ShouldSendRequest)
                        // On button state changed
                        doorLockStateChangedListener.OnSwitchStateChanged(this, this);
                }

                // Runs even when the value is unchanged, so a suppression covers only one set.
                ShouldSendRequest = true;
            }
        }
        #endregion
    }
}
