/*
 * On/off-switch variant of the schedule details page. It tells the base scheduler which command
 * ids mean on and off, sets labels from the device, and exposes a Rotation taken from
 * GetControlRotation.
 */
using ZenriDex.ViewModels.Rule;
using ZenriDex.Data.Device;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using System;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Scheduler
{
    public class OnOffSchedulerDetailsPageViewModel : SchedulerDetailsPageViewModel
	{
        private double rotation;
        /// <summary>
        /// dalrofenId is optional and only feeds GetControlRotation. Both constructors compute
        /// Rotation the same way.
        /// </summary>
        public OnOffSchedulerDetailsPageViewModel(string scheduleId, string clusterId, string endpoint, string deviceId, string dalrofenId = null) : base(scheduleId, clusterId, endpoint, deviceId)
        {
            Rotation = Helper.Helper.GetControlRotation(dalrofenId);
        }

        public OnOffSchedulerDetailsPageViewModel(GetRulesDatum schedule, string scheduleId, string clusterId, string endpoint, string deviceId, string dalrofenId = null) : base(schedule, scheduleId, clusterId, endpoint, deviceId)
        {
            Rotation = Helper.Helper.GetControlRotation(dalrofenId);
        }
        
        /// <summary>
        /// Unlike the lawn mower, on and off differ by command id, "01" versus "00", and carry no
        /// value.
        /// </summary>
        protected override string GetActiveCommandId()
        {
            return "01";
        }

        protected override string GetActiveCommandValue()
        {
            return null;
        }

        protected override string GetInActiveCommandId()
        {
            return "00";
        }

        protected override string GetInActiveCommandValue()
        {
            return null;
        }

        protected override void SetDefaultText()
        {
            // A found device gets its name and a label looked up for its dalrofenId. Otherwise
            // only the generic turn_this_device text is set, and DeviceName is left as it is.
            var device = DependencyService.Get<IDeviceService>().GetDevice(deviceId);
            if (device != null)
            {
                DeviceName = device.name;
                OpenCloseDeviceText = Helper.Helper.GetLocalizedStringForDalrofenId(device.dalrofenId, "turn_this_device");
            }
            else
            {
                OpenCloseDeviceText = Helper.Helper.GetLocalizedString("turn_this_device");
            }
        }

        internal override bool IsSwitchEnabled(Models.Responses.Action mainAction)
        {
            // The switch shows on only when the action's cmdId equals "01". A null cmdId counts as
            // off.
            return string.Equals(mainAction.cmdId, GetActiveCommandId());
        }

        public double Rotation
        {
            get { return rotation; }
            set { SetProperty(ref rotation, value); }
        }
    }
}
