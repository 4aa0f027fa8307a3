namespace ZenriDex.ViewModels.Rooms
{
    // The view model of a page that can be returned to after a room is added.
    public interface AddRoomParentPageViewModel
    {
    }
}
