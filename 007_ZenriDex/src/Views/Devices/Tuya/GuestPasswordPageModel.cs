/*
 * A guest password of a door lock as listed on the guest password page, and the placeholder
 * item that shows the "add" entry of that list.
 */
using System;
using System.ComponentModel;

namespace ZenriDex.Views.Devices.Tuya
{
    public class GuestPasswordPageModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public enum GuestPasswordPhase
        {
            Uninitialized,
            Active,
            Cancelling,
            Deleted
        }

        public string id { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// The window the password opens the lock in, in UTC as the backend sends it.
        /// </summary>
        public DateTime effective_time { get; set; }

        public DateTime invalid_time { get; set; }

        public GuestPasswordPhase Phase { get; set; }

        public string PhaseText => Helper.Helper.GetLocalizedString("tuya_door_lock_guest_password_phase_" + Phase.ToString().ToLowerInvariant());

        public string DateTimeOfGuestPassword => $"{ToText(effective_time)} - {ToText(invalid_time)}";

        public bool IsEnabled { get; set; } = true;

        public bool IsSwipeViewOpen { get; set; }

        private static string ToText(DateTime time) => time.ToLocalTime().ToString("yyyy-MM-dd " + Helper.Helper.ToShortTimeFormat());
    }

    public class AddNewGuestsPasswordPageModel
    {
        public string Name { get; set; }
    }
}
