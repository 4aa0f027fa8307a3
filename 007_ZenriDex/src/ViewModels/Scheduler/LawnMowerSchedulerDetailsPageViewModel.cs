/*
 * Lawn-mower variant of the schedule details page. It supplies the command id and value pairs the
 * base scheduler uses for the active and inactive states, the default labels, and how a saved
 * action maps back to the switch.
 */
using ZenriDex.ViewModels.Rule;
using ZenriDex.Data.Device;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Scheduler
{
    public class LawnMowerSchedulerDetailsPageViewModel : SchedulerDetailsPageViewModel
	{
        public LawnMowerSchedulerDetailsPageViewModel(string scheduleId, string clusterId, string endpoint, string deviceId) : base(scheduleId, clusterId, endpoint, deviceId)
        {
        }

        public LawnMowerSchedulerDetailsPageViewModel(GetRulesDatum schedule, string scheduleId, string clusterId, string endpoint, string deviceId) : base(schedule, scheduleId, clusterId, endpoint, deviceId)
        {
        }
        
        /// <summary>
        /// Active and inactive share command id "00" and differ only by value, "01" versus "02".
        /// </summary>
        protected override string GetActiveCommandId()
        {
            return "00";
        }

        protected override string GetActiveCommandValue()
        {
            return "01";
        }

        protected override string GetInActiveCommandId()
        {
            return "00";
        }

        protected override string GetInActiveCommandValue()
        {
            return "02";
        }

        protected override void SetDefaultText()
        {
            // DeviceName is set only when the device is found. The open/close text always uses the
            // lawn-mower key.
            var device = DependencyService.Get<IDeviceService>().GetDevice(deviceId);
            if (device != null)
            {
                DeviceName = device.name;                
            }
            OpenCloseDeviceText = Helper.Helper.GetLocalizedString("schedule_details_OpenClose_Text_LawnMower");
        }

        internal override bool IsSwitchEnabled(Models.Responses.Action mainAction)
        {
            // The switch shows on only when the action's value equals "01". object.Equals makes a
            // null value count as off.
            return object.Equals(mainAction.value, GetActiveCommandValue());
        }
    }
}
