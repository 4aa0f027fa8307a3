/*
 * Shows the rooms as a draggable list, sorted with RoomsOrderComparer, and passes reorders and
 * removals to the rooms service. Rooms load each time the page becomes active. The drag commands
 * set flags on the items: dragged, disabled, and hovered from above or below. A drop moves the
 * dragged room to the hovered room's place, saves the new order and rebuilds the list. Removing a
 * room asks for confirmation, deletes it through the service and broadcasts ROOM_DELETED. After
 * each load, drop and removal, ResetSeparators refreshes the empty flag and the separator lines.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using ZenriDex.Data.Rooms;
using ZenriDex.Helper;
using ZenriDex.Models.Settings;
using ZenriDex.PlatformInterfaces;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace ZenriDex.ViewModels.Rooms
{
    // Rooms in the saved order: drag and drop reorders them (the order is saved locally), the remove icon deletes a room.
    public class ReorderRoomsPageViewModel : ViewModelBase
    {
        private readonly IRoomsService _roomsService;
        private readonly ILogger _logger;
        private AsyncSortedObservableCollection<RoomsDraggableModel> _roomsList = new AsyncSortedObservableCollection<RoomsDraggableModel>();
        private bool _isRoomsListEmpty;

        public ICommand ItemDragged { get; }
        public ICommand ItemDraggedOver { get; }
        public ICommand ItemDragLeave { get; }
        public ICommand ItemDropped { get; }
        public ICommand DragEndedCommand { get; }
        public ICommand RemoveRoomCommand { get; }

        public AsyncSortedObservableCollection<RoomsDraggableModel> RoomsList
        {
            get => _roomsList;
            set => SetProperty(ref _roomsList, value);
        }

        public bool IsRoomsListEmpty
        {
            get => _isRoomsListEmpty;
            set => SetProperty(ref _isRoomsListEmpty, value);
        }

        public ReorderRoomsPageViewModel()
        {
            _roomsService = DependencyService.Get<IRoomsService>();
            _logger = DependencyService.Get<ILogManager>().GetLog();
            ItemDragged = new Command<RoomsDraggableModel>(i => i.IsBeingDragged = true);
            ItemDraggedOver = new Command<RoomsDraggableModel>(OnItemDraggedOver);
            ItemDragLeave = new Command<RoomsDraggableModel>(i => { i.IsBeingDraggedOver = false; i.IsBeingDraggedUp = false; });
            ItemDropped = new Command<RoomsDraggableModel>(OnItemDropped);
            // Clears only the drag and disabled flags on every item; hover flags are cleared by
            // ItemDragLeave, OnItemDraggedOver and OnItemDropped.
            DragEndedCommand = new Command(() => RoomsList.ForEach(i => { i.IsBeingDragged = false; i.IsDisabled = false; }));
            RemoveRoomCommand = new Command<RoomsDraggableModel>(OnRemoveRoom);
        }

        public override async void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            await LoadRoomsAsync();
        }

        private async Task LoadRoomsAsync()
        {
            try
            {
                var rooms = await _roomsService.GetRoomsAsync(false);
                // A null result leaves the list shown before in place.
                if (rooms != null)
                {
                    var list = new AsyncSortedObservableCollection<RoomsDraggableModel>();
                    list.AddRange(rooms.Select(r => new RoomsDraggableModel { Id = r.Id, Name = r.Name, Icon = r.Icon }));
                    list.Sort(new RoomsOrderComparer());
                    RoomsList = list;
                }
            }
            catch (Exception e)
            {
                _logger.Error($"Exception in {nameof(ReorderRoomsPageViewModel)}.{nameof(LoadRoomsAsync)}: {e}", LogsToWrite.ViewmodeLogs, nameof(LoadRoomsAsync));
            }
            finally
            {
                // Runs even after an exception, so the empty flag and the separators match
                // whatever list is shown.
                ResetSeparators();
            }
        }

        private void OnItemDraggedOver(RoomsDraggableModel item)
        {
            // The dragged room is the one flagged by ItemDragged; with no dragged room or no
            // hovered item, nothing changes.
            var dragged = RoomsList.FirstOrDefault(i => i.IsBeingDragged);
            if (item == null || dragged == null)
                return;
            dragged.IsDisabled = true;
            // Every hover flag is cleared first, so at most one room shows a gap.
            RoomsList.ForEach(i => { i.IsBeingDraggedOver = false; i.IsBeingDraggedUp = false; });
            if (item != dragged)
            {
                // Dragging upwards shows the gap above the hovered room, downwards below it.
                if (RoomsList.IndexOf(dragged) > RoomsList.IndexOf(item))
                    item.IsBeingDraggedUp = true;
                else
                    item.IsBeingDraggedOver = true;
            }
        }

        private void OnItemDropped(RoomsDraggableModel item)
        {
            var dragged = RoomsList.FirstOrDefault(i => i.IsBeingDragged);
            // All drag and hover flags are cleared before the checks, so a drop on the dragged
            // room itself, or with no dragged room, still leaves every flag reset.
            RoomsList.ForEach(i => { i.IsBeingDragged = false; i.IsDisabled = false; i.IsBeingDraggedOver = false; i.IsBeingDraggedUp = false; });
            if (dragged == null || item == null || dragged == item)
                return;
            var list = RoomsList.ToList();
            list.Remove(dragged);
            // The index comes from the list before the removal, so the dragged room lands on the
            // far side of the target. For [A, B, C], dropping A on C removes A to give [B, C] and
            // inserts at C's old index 2, giving [B, C, A]. Dropping C on A inserts at index 0,
            // giving [C, A, B]. This matches the gap shown below or above the hovered room.
            list.Insert(RoomsList.IndexOf(item), dragged);
            // The new order is saved before the sorted collection is built from the same list.
            _roomsService.SaveRoomsOrder(list);
            var newList = new AsyncSortedObservableCollection<RoomsDraggableModel>(new RoomsOrderComparer());
            newList.AddRange(list);
            RoomsList = newList;
            ResetSeparators();
        }

        private async void OnRemoveRoom(RoomsDraggableModel room)
        {
            // Cancelling the dialog leaves the room untouched; the indicator appears only after
            // the user confirms.
            if (!await Helper.Helper.ShowConfirmDialog("remove_room_confirmation_title", "remove_room_confirmation_description", "remove", "cancel", true))
                return;
            try
            {
                DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
                if (await _roomsService.DeleteRoomAsync(room.Id))
                {
                    // Local storage and the list change only after the service reports the delete
                    // succeeded. The room's id is then broadcast as ROOM_DELETED.
                    _roomsService.RemoveRoomFromStorage(room.Id);
                    RoomsList.Remove(room);
                    MessagingCenter.Send<object, string>(this, "ROOM_DELETED", room.Id);
                }
                else
                {
                    Helper.Helper.ShowToast("remove_room_failed_message");
                }
            }
            catch (Exception e)
            {
                _logger.Error($"Exception in {nameof(ReorderRoomsPageViewModel)}.{nameof(OnRemoveRoom)}: {e}", LogsToWrite.ViewmodeLogs, nameof(OnRemoveRoom));
            }
            finally
            {
                // The indicator is hidden and the separators refreshed whether the delete
                // succeeded, failed or threw.
                HideIndicator();
                ResetSeparators();
            }
        }

        private void ResetSeparators()
        {
            // A null list and an empty list both count as empty.
            IsRoomsListEmpty = !(RoomsList?.Count > 0);
            // Every room but the last shows a separator, so after a removal or a reorder the new
            // last room loses its line.
            RoomsList?.ForEach(item => item.SeparatorVisible = item != RoomsList.Last());
        }
    }
}
