/*
 * The camera's motion-detection card: the switch is the camera cluster's attribute "0004"; a Tuya
 * camera that reports motion tracking ("F000" of cluster C38B) also gets the tracking switch. Only
 * a change made through a setter is written to the device.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ZenriDex.Data.Device;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;
using Xamarin.Forms;
using static ZenriDex.Helper.Constants;

namespace ZenriDex.Views.UserControls.ClusterSupport.MotionDetectionControl
{
    public class MotionDetectionModel : ControlModelBase
    {
        /// <summary>
        /// Compared with the cluster_id entry of each report to tell the tracking switch's reports
        /// from the camera cluster's.
        /// </summary>
        private const string MotionTrackingClusterId = "C38B";
        private readonly IDeviceService deviceService;
        private bool isSwitchEnabled;
        private bool isTuyaMotionTrackingEnabled;
        /// <summary>
        /// The tracking switch stays hidden until a report from cluster C38B arrives.
        /// </summary>
        private bool isTuyaMotionTrackingVisible;

        public MotionDetectionModel(string deviceId, Outcap outcap, string endpoint, string clusterId)
            : base(clusterId, endpoint, deviceId, null)
        {
            deviceService = DependencyService.Get<IDeviceService>();
            // The switch starts from the outcap's "0004" value without any change being raised or
            // written.
            isSwitchEnabled = Helper.Helper.TryGetAttribute<bool>(outcap, "0004");
        }

        public bool IsSwitchEnabled
        {
            get => isSwitchEnabled;
            set
            {
                // A set to the current value writes nothing. Reports go through UpdateControl to
                // the field, so they are never written back.
                if (value != isSwitchEnabled)
                {
                    SetProperty(ref isSwitchEnabled, value);
                    Write(clusterId, "0004", value);
                }
            }
        }

        public bool IsTuyaMotionTrackingVisible
        {
            get => isTuyaMotionTrackingVisible;
            set => SetProperty(ref isTuyaMotionTrackingVisible, value);
        }

        public bool IsTuyaMotionTrackingEnabled
        {
            get => isTuyaMotionTrackingEnabled;
            set
            {
                if (value != isTuyaMotionTrackingEnabled)
                {
                    SetProperty(ref isTuyaMotionTrackingEnabled, value);
                    // The tracking flag is written to cluster C38B rather than to the camera
                    // cluster this card was built for.
                    Write(MotionTrackingClusterId, "F000", value);
                }
            }
        }

        public override void UpdateControl(Outcap outcap)
        {
            // The report's cluster_id is compared as a string. A report with no cluster_id, or a
            // null one, counts as a camera-cluster report and updates the detection switch.
            if (Equals(outcap.TryGetValue("cluster_id", out var id) ? id?.ToString() : null, MotionTrackingClusterId))
            {
                // The tracking switch shows only while the report carries "F000". The flag itself
                // is raised under the property's name so that the switch follows the report.
                IsTuyaMotionTrackingVisible = outcap.ContainsKey("F000");
                SetProperty(ref isTuyaMotionTrackingEnabled, Helper.Helper.TryGetAttribute<bool>(outcap, "F000"), nameof(IsTuyaMotionTrackingEnabled));
            }
            else
                SetProperty(ref isSwitchEnabled, Helper.Helper.TryGetAttribute<bool>(outcap, "0004"), nameof(IsSwitchEnabled));
        }

        private void Write(string cluster, string attributeId, bool value)
        {
            // The write runs on the thread pool, and its result and any failure are not observed
            // here.
            _ = Task.Run(() => deviceService.WriteAttributes(DeviceID, endpoint, cluster,
                new List<Value> { new Value { id = attributeId, datatype = DataType.Boolean.ToDescriptionString(), value = value } }, null));
        }
    }
}
