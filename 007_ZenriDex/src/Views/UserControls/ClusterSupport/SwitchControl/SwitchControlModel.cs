/*
 * Holds the bindable state of a single on/off switch: its localized label and its toggled flag.
 * When the flag changes, the label is updated and the stored listener is notified with this model,
 * unless ShouldSendRequest was cleared just before. ShouldSendRequest therefore acts as a one-shot
 * mute. Code that applies a device-reported state can set it false first to update the UI without
 * notifying the listener.
 */
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ZenriDex.Helper;
using ZenriDex.Models.Requests;

namespace ZenriDex.Views.UserControls.ClusterSupport.SwitchControl
{
    public class SwitchControlModel : ControlModelBase
    {
        private string switchText;

        private bool isSwitchEnabled;

        private SwitchControlStateChangedListener switchControlStateChangedListener;

        /// <summary>
        /// Read and then reset to true by every IsSwitchEnabled assignment, even one that does not
        /// change the value. A false here mutes only the next assignment.
        /// </summary>
        public bool ShouldSendRequest;

        public SwitchControlModel(string switchText, bool isSwitchEnabled, SwitchControlStateChangedListener switchControlStateChangedListener, string clusterId, string endpoint) : base(clusterId, endpoint)
        {
            this.switchText = switchText;
            this.isSwitchEnabled = isSwitchEnabled;
            this.switchControlStateChangedListener = switchControlStateChangedListener;
            this.ShouldSendRequest = true;
        }

        public string SwitchText
        {
            get { return switchText; }
            set { SetProperty(ref switchText, value); }
        }

        public bool IsSwitchEnabled
        {
            get { return isSwitchEnabled; }

            set
            {
                // Equal values are ignored, so re-applying the current state neither changes the
                // text nor notifies the listener.
                if (value != isSwitchEnabled)
                {
                    // The flag is stored before SwitchText and the listener run, so the listener
                    // sees the new IsSwitchEnabled value on the model it receives.
                    SetProperty(ref isSwitchEnabled, value);
                    if (value)
                    {
                        SwitchText = Helper.Helper.GetLocalizedString("device_details_on_text");
                    }
                    else
                    {
                        SwitchText = Helper.Helper.GetLocalizedString("device_details_off_text");
                    }
                    if (ShouldSendRequest)
                    {
                        switchControlStateChangedListener.OnSwitchStateChanged(this, this);
                    }
                }
                // Runs outside the change check, so a mute set before an unchanged assignment is
                // still used up there.
                ShouldSendRequest = true;
            }
        }

    }
}
