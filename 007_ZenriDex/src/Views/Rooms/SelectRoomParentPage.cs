namespace ZenriDex.Views.Rooms
{
    // A page that takes the id of the room chosen on SelectRoomPage.
    public interface SelectRoomParentPage
    {
        string SelectedRoomId { get; set; }
    }
}
