/*
 * Holds a bindable maintenance-mode switch state for one cluster endpoint and tells a listener
 * when it changes.
 */
namespace ZenriDex.Views.UserControls.ClusterSupport.MaintenanceModeControl
{
    public class MaintenaceModeControlModel: ControlModelBase
    {
        private bool isSwitchEnabled;
        private IMaintenaceModeStateChangedListener maintenaceModeStateChangedListener;

        /// <summary>
        /// Set this to false just before assigning IsSwitchEnabled to update the switch without
        /// calling the listener.
        /// </summary>
        public bool ShouldSendRequest;

        public MaintenaceModeControlModel(bool isSwitchEnabled,
            IMaintenaceModeStateChangedListener maintenaceModeStateChangedListener,
            string clusterId , string endpoint) :base(clusterId, endpoint)
        {
            this.isSwitchEnabled = isSwitchEnabled;
            this.maintenaceModeStateChangedListener = maintenaceModeStateChangedListener;
            ShouldSendRequest = true;
        }

        public bool IsSwitchEnabled
        {
            get { return isSwitchEnabled; }
            set
            {
                // Assigning the current value raises no change and calls no listener.
                if(value != isSwitchEnabled)
                {
                    SetProperty(ref isSwitchEnabled, value);
                    if(ShouldSendRequest)
                    {

                        maintenaceModeStateChangedListener.OnMaintenaceModeStateChanged(this, this);
                    }
                }
                // This runs after every assignment, changed or not, so clearing ShouldSendRequest
                // silences only the next set.
                ShouldSendRequest = true;
            }
        }
    }
}
