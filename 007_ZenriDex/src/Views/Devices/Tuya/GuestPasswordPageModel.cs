/*
 * A guest password of a door lock as listed on the guest password page, and the placeholder
 * item that shows the "add" entry of that list.
 */
namespace ZenriDex.Views.Devices.Tuya
{
    public class GuestPasswordPageModel
    {
        public enum GuestPasswordPhase
        {
            Uninitialized,
            Cancelling,
            Deleted
        }

        public GuestPasswordPhase Phase { get; set; }
    }

    public class AddNewGuestsPasswordPageModel
    {
    }
}
