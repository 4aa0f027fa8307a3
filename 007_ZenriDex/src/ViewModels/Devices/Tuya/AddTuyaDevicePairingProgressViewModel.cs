/*
 * Waits for the Tuya device being paired to show up among the devices (the backend reports it once
 * it has joined), counting the progress up over the pairing time. The new device opens the success
 * page; when the time runs out pairing stops and the error with Retry is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using ZenriDex.Tuya;
using ZenriDex.Views.Devices.Tuya;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Devices.Tuya
{
    /// <summary>
    /// A timer started on the first activation drives the progress and the timeout; the
    /// devices-changed message drives success; IsPairingInProgress is the flag both check.
    /// </summary>
    public class AddTuyaDevicePairingProgressViewModel : ViewModelBase
    {
        /// <summary>Seconds a Tuya device is given to join (AP mode takes longer).</summary>
        private readonly int pairingSeconds;
        /// <summary>
        /// Ids of the devices known when the page first became active; any id not in this set is
        /// taken as the newly paired device. Null until that first activation.
        /// </summary>
        private HashSet<string> knownDeviceIds;
        /// <summary>
        /// Starts true; once it is false, the timer stops at its next tick and devices-changed
        /// messages are ignored.
        /// </summary>
        private bool isPairingInProgress = true;
        private int progress;
        /// <summary>
        /// True only while the page is showing, so a device appearing while another page covers
        /// this one does not navigate.
        /// </summary>
        private bool active;

        public AddTuyaDevicePairingProgressViewModel(bool isAPpairing)
        {
            // 180 seconds for access-point pairing, 120 for the other modes.
            pairingSeconds = isAPpairing ? 180 : 120;
            // Retry pops this page and returns to the page that started pairing.
            OnRetryClickCommand = new Command(() => Helper.Helper.PopCurrentPage());
            // Pairing is stopped before the wizard is left.
            OnCloseClickCommand = new Command(async () => { await DependencyService.Get<ITuyaService>().StopPairingProcess(); Helper.Helper.PopToRootPage(); });
        }

        public ICommand OnRetryClickCommand { get; }
        public ICommand OnCloseClickCommand { get; }

        public bool IsPairingInProgress
        {
            get { return isPairingInProgress; }
            set { SetProperty(ref isPairingInProgress, value); }
        }

        public int Progress
        {
            get { return progress; }
            set { SetProperty(ref progress, value); }
        }

        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            // The snapshot and the timer are made only once; coming back to the page only
            // subscribes to the message again.
            if (knownDeviceIds == null)
            {
                // A missing device list yields an empty set, so then any reported device counts as
                // new.
                knownDeviceIds = new HashSet<string>((((App)Application.Current).State.Devices?.data ?? new List<DeviceReportDatum>()).Select(d => d.id));
                var started = DateTime.Now;
                // The callback runs every second; returning false stops the timer.
                Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                {
                    if (!IsPairingInProgress)
                        return false;
                    var elapsed = (DateTime.Now - started).TotalSeconds;
                    // Based on wall-clock time rather than tick count. With 120 seconds, 30
                    // seconds elapsed gives 25, and 150 seconds gives 100 because of the cap.
                    Progress = (int)Math.Min(100, elapsed * 100 / pairingSeconds);
                    if (elapsed < pairingSeconds)
                        return true;
                    // On timeout the flag drops so the error and Retry can be shown, and pairing
                    // is stopped without awaiting it.
                    IsPairingInProgress = false;
                    DependencyService.Get<ITuyaService>().StopPairingProcess();
                    return false;
                });
            }
            active = true;
            // Subscribed on each activation and unsubscribed on each deactivation, so at most one
            // subscription is live.
            MessagingCenter.Subscribe<object, DeviceReportsResponse>(this, Constants.Messages.DEVICES_CHANGED, OnDevicesChanged);
        }

        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactiveAsync(sender, eventArgs);
            active = false;
            MessagingCenter.Unsubscribe<object, DeviceReportsResponse>(this, Constants.Messages.DEVICES_CHANGED);
        }

        private void OnDevicesChanged(object sender, DeviceReportsResponse devices)
        {
            // Picks the first reported device whose id was not in the snapshot; a null response or
            // null data gives null.
            var newDevice = devices?.data?.FirstOrDefault(d => !knownDeviceIds.Contains(d.id));
            if (newDevice == null || !active || !IsPairingInProgress)
                return;

            // Cleared before navigating, so the timer stops and later messages are ignored; the
            // navigation is posted to the main thread.
            IsPairingInProgress = false;
            Device.BeginInvokeOnMainThread(() => Helper.Helper.NavigatePage(new AddTuyaDeviceSuccess(newDevice)));
        }
    }
}
