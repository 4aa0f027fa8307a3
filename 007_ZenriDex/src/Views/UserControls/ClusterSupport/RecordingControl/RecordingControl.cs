/*
 * The camera's recording card in the advanced camera settings (attributes 0006, 0013, 0014 and 0015
 * of the camera cluster); the settings page routes those attributes' reports to its model.
 */
using ZenriDex.Models.Responses;
using Xamarin.Forms;

namespace ZenriDex.Views.UserControls.ClusterSupport
{
    public class RecordingControl : StackLayout
    {
        public RecordingControl(string deviceId, Outcap outcap, string endpoint, string clusterId)
        {
            BindingContext = new RecordingControlModel(deviceId, endpoint, clusterId);
        }
    }

    public class RecordingControlModel : ControlModelBase
    {
        public RecordingControlModel(string deviceId, string endpoint, string clusterId) : base(clusterId, endpoint, deviceId, null)
        {
        }
    }
}
