/*
 * Bindable state of the camera status card: the memory card and power adapter states.
 */
namespace ZenriDex.Views.UserControls.ClusterSupport.NetatmoStatusControl
{
    public class NetatmoStatusControlModel : ControlModelBase
    {
        /// <summary>
        /// Both values are display strings supplied by the owner. They stay null until it sets
        /// them, because the constructor sets neither.
        /// </summary>
        private string sdCardValue;
        private string powerAdapterValue;
        private bool isSeparatorVisible;

        public NetatmoStatusControlModel(string clusterId, string endpoint, string deviceId, string gatewayId)
            : base(clusterId, endpoint, deviceId, gatewayId)
        {
        }

        public string SDCardValue
        {
            get => sdCardValue;
            set => SetProperty(ref sdCardValue, value);
        }

        public string PowerAdapterValue
        {
            get => powerAdapterValue;
            set => SetProperty(ref powerAdapterValue, value);
        }

        /// <summary>
        /// Set from outside. The model has no rule of its own for when the separator shows.
        /// </summary>
        public bool IsSeparatorVisible
        {
            // Each setter raises a change only when the new value differs from the stored one.
            get => isSeparatorVisible;
            set => SetProperty(ref isSeparatorVisible, value);
        }
    }
}
