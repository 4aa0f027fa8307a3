/*
 * Bindable state of the warning device (siren) card: the state text and the switch. Turning the
 * switch updates the text and tells the listener.
 */
namespace ZenriDex.Views.UserControls.ClusterSupport.WarningDeviceControl
{
    public class WarningDeviceControlModel : ControlModelBase
    {
        private readonly IWarningDeviceControlStateChangedListener listener;
        private string warningDeviceText;
        private bool isWarningDeviceEnabled;

        public WarningDeviceControlModel(string warningDeviceText, bool isWarningDeviceEnabled, IWarningDeviceControlStateChangedListener listener, string clusterId, string endpoint) : base(clusterId, endpoint)
        {
            // The fields are set directly, so building the model neither calls the listener nor
            // replaces the given text.
            this.warningDeviceText = warningDeviceText;
            this.isWarningDeviceEnabled = isWarningDeviceEnabled;
            this.listener = listener;
        }

        public string WarningDeviceText
        {
            get => warningDeviceText;
            set => SetProperty(ref warningDeviceText, value);
        }

        public bool IsWarningDeviceEnabled
        {
            get => isWarningDeviceEnabled;
            set
            {
                // Only a real change goes on. The text is replaced with the localized activated or
                // deactivated string before the listener is told, so the listener already sees the
                // new text.
                if (SetProperty(ref isWarningDeviceEnabled, value))
                {
                    WarningDeviceText = Helper.Helper.GetLocalizedString(value ? "device_details_activated" : "device_details_deactivated");
                    listener?.OnSwitchStateChanged(this, this);
                }
            }
        }
    }
}
