/*
 * Lists a door lock's guest passwords, with an "add" entry last. Each time the page becomes
 * active the list is asked from the lock's cluster with command 02, whose answer is read as a
 * list of GuestPasswordPageModel. Tapping a password opens it for editing, tapping the add entry
 * opens an empty one, and a swiped password is deleted with command 04 once confirmed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using ZenriDex.Data.Device;
using ZenriDex.Helper;
using ZenriDex.Views.Devices;
using ZenriDex.Views.Devices.Tuya;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Devices.Tuya
{
    /// <summary>
    /// View model of the guest password list. It keeps the lock's device, endpoint and cluster ids
    /// and passes them to each command it sends and to the edit page it opens. The list is fetched
    /// again each time the page becomes active.
    /// </summary>
    public class GuestsPasswordListPageViewModel : ViewModelBase
    {
        private readonly string deviceId;
        private readonly string endpointId;
        private readonly string clusterId;
        private readonly IDeviceService _deviceService;
        /// <summary>
        /// Typed as object so the GuestPasswordPageModel rows and the trailing
        /// AddNewGuestsPasswordPageModel entry can share one collection. It starts empty, so the
        /// page binds to an empty list until the first answer arrives.
        /// </summary>
        private ObservableCollection<object> _guestsPasswordList = new ObservableCollection<object>();

        public GuestsPasswordListPageViewModel(string deviceId, string endpointId, string clusterId)
        {
            this.deviceId = deviceId;
            this.endpointId = endpointId;
            this.clusterId = clusterId;
            _deviceService = DependencyService.Get<IDeviceService>();

            // Both commands get their parameter from the view: the tapped item for selection and
            // the swiped password for deletion.
            OnItemSelectedCommand = new Command<object>(OnItemSelected);
            OnGuestPasswordDeleteCommand = new Command<GuestPasswordPageModel>(OnGuestPasswordDelete);
        }

        public ICommand OnItemSelectedCommand { get; }

        public ICommand OnGuestPasswordDeleteCommand { get; }

        public ObservableCollection<object> GuestsPasswordList
        {
            get => _guestsPasswordList;
            set => SetProperty(ref _guestsPasswordList, value);
        }

        public override async void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);

            try
            {
                // Command 02 is sent without a value, and the password list comes back as JSON in
                // result.data.
                var result = await _deviceService.SendActionCommand(deviceId, endpointId, clusterId, "02");
                // A null result, or any status other than exactly "ok" (an ordinal, case-sensitive
                // comparison), shows the service error toast and leaves the current list as it is.
                if (!string.Equals(result?.status, "ok"))
                {
                    Helper.Helper.ShowToast("on_service_error");
                    return;
                }
                // If the JSON cannot be read, the exception ends in the catch below. A JSON null
                // gives a null list, so OrderBy throws and that also ends in the catch.
                var passwords = Newtonsoft.Json.JsonConvert.DeserializeObject<List<GuestPasswordPageModel>>(result.data);
                // Passwords are sorted by effective_time in ascending order. For example,
                // effective times 5, 2 and 9 are listed as 2, 5, 9.
                var list = new ObservableCollection<object>(passwords.OrderBy(p => p.effective_time));
                // The add entry is appended after sorting, so it stays last whatever the
                // passwords' times are.
                list.Add(new AddNewGuestsPasswordPageModel { Name = Helper.Helper.GetLocalizedString("tuya_door_lock_add_guest_password") });
                GuestsPasswordList = list;
            }
            catch (Exception)
            {
                Helper.Helper.ShowToast("on_service_error");
            }
        }

        private void OnItemSelected(object item)
        {
            // The add entry is checked first. Passing null instead of a password opens
            // CreateGuestPasswordPage with nothing to edit.
            if (item is AddNewGuestsPasswordPageModel)
            {
                Helper.Helper.NavigatePage(new CreateGuestPasswordPage(deviceId, endpointId, null));
            }
            else if (item is GuestPasswordPageModel guestPassword)
            {
                Helper.Helper.NavigatePage(new CreateGuestPasswordPage(deviceId, endpointId, guestPassword));
            }
        }

        private async void OnGuestPasswordDelete(GuestPasswordPageModel guestPassword)
        {
            // A null parameter returns before any dialog is shown. Because of short-circuiting, a
            // cancelled dialog also returns, and in neither case is anything sent.
            if (guestPassword == null || !await Helper.Helper.ShowConfirmDialog("tuya_door_lock_guest_password_remove_title",
                    "tuya_door_lock_guest_password_remove_message", "remove", "cancel", true))
            {
                return;
            }

            try
            {
                DisplayIndicator(Helper.Helper.GetLocalizedString(StringResources.indicator_message));
                // Command 04 carries the id of the password to remove as its value.
                var result = await _deviceService.SendActionCommand(deviceId, endpointId, clusterId, "04", guestPassword.id);
                // The indicator is hidden before the status check, so it also closes on a failed
                // answer. The catch hides it when an exception is thrown.
                HideIndicator();
                if (!string.Equals(result?.status, "ok"))
                {
                    Helper.Helper.ShowToast("tuya_door_lock_guest_password_remove_error_message");
                    return;
                }
                // On success only the local row is removed; the list is not fetched again.
                GuestsPasswordList.Remove(guestPassword);
            }
            catch (Exception)
            {
                HideIndicator();
                Helper.Helper.ShowToast("tuya_door_lock_guest_password_remove_error_message");
            }
        }

        /// <summary>
        /// Scrolling the list closes any open swipe row.
        /// </summary>
        public void SetSwipeState(SliderEvent e)
        {
            // OfType leaves out the add entry, so only password rows are closed.
            foreach (var guestPassword in GuestsPasswordList.OfType<GuestPasswordPageModel>())
            {
                guestPassword.IsSwipeViewOpen = false;
            }
        }
    }
}
