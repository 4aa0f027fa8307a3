/*
 * Drives the step-by-step trial of candidate infrared remote indexes and the final confirmation.
 * The constructor stores the device and brand values and the index list. NextRemoteCommand moves a
 * 1-based counter forward and passes the matching index to TestableRemote. OnContinueSetupCommand
 * sends the index at that counter through the device service and raises OnSetupContinued on
 * success. SetRemoteControl has to be called before the first next-step press, because
 * NextRemoteCommand calls into TestableRemote.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FFImageLoading.Forms;
using ZenriDex.Data.Device;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Devices.Tuya.IR
{
    public class IRRemoteControlBasePageViewModel : ViewModelBase
    {
        private string deviceid;
        private string endpoint;
        private string categoryid;
        private string brandid;
        private string brandname;

        public event EventHandler<EventArgs> OnSetupContinued;
        public ITestableRemote TestableRemote;

        /// <summary>
        /// This is the 1-based position in RemoteIndexes of the index being tried. It starts at the
        /// first entry, only ever increases, and becomes a list position by subtracting one.
        /// </summary>
        private int currentRemoteIndex = 1;
        /// <summary>
        /// Backing field for TestRemoteControl.
        /// </summary>
        private bool testRemoteControl;

        /// <summary>
        /// Stays unset when the constructor receives null or an empty list.
        /// </summary>
        private List<string> RemoteIndexes;

        private string nextRemoteText;

        /// <summary>
        /// Only navigation and testRemoteControl are required. The device, endpoint, category and
        /// brand values are kept solely for the payload sent on confirm.
        /// </summary>
        public IRRemoteControlBasePageViewModel(INavigation navigation, bool testRemoteControl, string deviceid = null,
            string endpoint = null, string categoryid = null, string brandid = null, string brandname = null, List<string> remoteIndexes = null)
        {
            Navigation = navigation;
            TestRemoteControl = testRemoteControl;
            this.deviceid = deviceid;
            this.endpoint = endpoint;
            this.categoryid = categoryid;
            this.brandid = brandid;
            this.brandname = brandname;
            OnNextRemoteClicked = new Command(NextRemoteCommand);
            ContinueSetupCommand = new Command(OnContinueSetupCommand);
            if(remoteIndexes != null && remoteIndexes.Count > 0)
            {
                RemoteIndexes = remoteIndexes;
                // The label shows the position as current/total; with three indexes it starts at
                // "(1/3)".
                NextRemoteText = $"{Helper.Helper.GetLocalizedString("tuya_ir_next_one")} ({currentRemoteIndex}/{RemoteIndexes.Count})";

            }

            // Provides the service that OnContinueSetupCommand uses to send the chosen index.
            deviceService = DependencyService.Get<IDeviceService>();
        }
        public System.Windows.Input.ICommand OnNextRemoteClicked { get; }
        public System.Windows.Input.ICommand ContinueSetupCommand { get; }
        public Color BackgroundColor { get; }
        /// <summary>
        /// Reports a change only when the value actually differs.
        /// </summary>
        public bool TestRemoteControl
        {
            get => testRemoteControl;
            set
            {
                if (testRemoteControl == value)
                {
                    return;
                }

                testRemoteControl = value;
                OnPropertyChanged(nameof(TestRemoteControl));
            }
        }
        protected INavigation Navigation { get; }
        protected IDeviceService deviceService { get; }
        /// <summary>
        /// Equal text returns early, so SetProperty runs only for a new value.
        /// </summary>
        public string NextRemoteText {
            get { return nextRemoteText; }
            set
            {
                if (string.Equals(nextRemoteText, value, StringComparison.Ordinal))
                {
                    return;
                }

                SetProperty(ref nextRemoteText, value);
            }
        }


        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
        }

        private async void NextRemoteCommand()
        {
            if (RemoteIndexes == null)
            {
                return;
            }

            // With three indexes, the presses move the counter 1→2→3 and show "(2/3)" and then
            // "(3/3)". The fourth press finds 3 is not below 3 and asks the user instead.
            if (currentRemoteIndex < RemoteIndexes.Count)
            {
                currentRemoteIndex++;
                NextRemoteText = $"{Helper.Helper.GetLocalizedString("tuya_ir_next_one")} ({currentRemoteIndex}/{RemoteIndexes.Count})";
                // Subtracting one turns the position into a list slot, so position 2 sends
                // RemoteIndexes[1].
                TestableRemote.SetNewCurrentIndex(RemoteIndexes[currentRemoteIndex - 1]);
            }
            else
            {
                // Accepting runs the same save step as ContinueSetupCommand, using the last index
                // tried. Cancelling leaves the counter at the end, so later presses ask again.
                if (await Helper.Helper.ShowConfirmDialog(Helper.Helper.GetLocalizedString("tuya_ir_no_remotes"), Helper.Helper.GetLocalizedString("tuya_ir_next_one_end"), Helper.Helper.GetLocalizedString("edit_rule_save"), Helper.Helper.GetLocalizedString("cancel")))
                {
                    OnContinueSetupCommand();
                }
            }

        }
        private async void OnContinueSetupCommand()
        {
            // The last argument joins category, brand id, brand name and the current index with
            // commas; for example, the values 1, 2, Name and 3 give "1,2,Name,3".
            var result = await deviceService.SendActionCommand(deviceid, endpoint, "F200", "03", $"{categoryid},{brandid},{brandname},{RemoteIndexes[currentRemoteIndex - 1]}");
            // Success needs a non-null result whose status is exactly "ok" (an ordinal,
            // case-sensitive match) and which carries data. Anything else shows the error toast
            // and keeps the user on this page.
            if (result != null && String.Equals(result.status, "ok") && result.data != null)
            {
                // The page shows the success page, which returns past every page of the setup flow.
                OnSetupContinued?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                ShowToast(Helper.Helper.GetLocalizedString("tuya_ir_error_creating_remote"), ToastLength.Long, "ok");
            }
        }
        /// <summary>
        /// Sets the remote that NextRemoteCommand updates; a later call replaces it.
        /// </summary>
        public void SetRemoteControl(ITestableRemote testableRemote)
        {
            TestableRemote = testableRemote;
        }
    }
}
