namespace ZenriDex.Views.Rooms
{
    // A page that takes the id of the room just created on CreateRoomPage.
    public interface AddRoomParentPage
    {
        string SelectedRoomId { get; set; }
    }
}
