/*
 * Keeps a page's room list in step with the rooms service and with room messages, and opens pages
 * to add, reorder or view rooms. When the page becomes active, it reconciles the list with freshly
 * fetched rooms and subscribes to create/edit and delete messages. It unsubscribes again when the
 * page goes inactive. Each change to RoomsList is wrapped in BeginUpdate and EndUpdate, after
 * which IsRoomsListEmpty is recomputed from the count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using ZenriDex.Data;
using ZenriDex.Data.Gateway;
using ZenriDex.Data.Rooms;
using ZenriDex.Helper;
using ZenriDex.Helper.Extensions;
using ZenriDex.Models;
using ZenriDex.Models.Gateway;
using ZenriDex.Models.Settings;
using ZenriDex.PlatformInterfaces;
using ZenriDex.Views;
using ZenriDex.Views.Rooms;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace ZenriDex.ViewModels.Rooms
{
	public class ManageRoomsPageViewModel : ViewModelBase, AddRoomParentPageViewModel
	{
		private IRoomsService _roomsService;
		private IGatewayService _gatewayService;

		/// <summary>
		/// Created at construction so the message handlers and the first reconciliation have a
		/// collection to call BeginUpdate on.
		/// </summary>
		private AsyncSortedObservableCollection<RoomsDraggableModel> _roomsList = new AsyncSortedObservableCollection<RoomsDraggableModel>();
		private bool _isRoomsListEmpty;
		private bool _isGatewayReachable;
		private ILogger _logger;

		public ICommand EditReorderRoomsCommand { get; set; }
		public ICommand RoomDetailsCommand { get; set; }
		public ICommand AddRoomCommand { get; set; }

		public bool IsRoomsListEmpty
		{
			get => _isRoomsListEmpty;
			set { SetProperty(ref _isRoomsListEmpty, value); }
		}

		public AsyncSortedObservableCollection<RoomsDraggableModel> RoomsList
		{
			get => _roomsList;
			set { SetProperty(ref _roomsList, value); }
		}

		public bool IsGatewayReachable
		{
			get => _isGatewayReachable; set { SetProperty(ref _isGatewayReachable, value); }
		}

		public String SelectedRoomId { get; set; }

		public ManageRoomsPageViewModel()
		{
			EditReorderRoomsCommand = new Command(OnEditOrReorderRooms);
			RoomDetailsCommand = new Command<RoomsDraggableModel>(OnOpenRoomDetails);
			AddRoomCommand = new Command(OnAddRoom);

			_roomsService = DependencyService.Get<IRoomsService>();
			_gatewayService = DependencyService.Get<IGatewayService>();
			_logger = DependencyService.Get<ILogManager>().GetLog();
		}

		private void OnAddRoom(object obj)
		{
			Helper.Helper.NavigatePage(new CreateRoomPage());
		}

		/// <summary>
		/// DevicesPage receives a new RoomsModel holding only the Id, Name and Icon of the tapped
		/// item.
		/// </summary>
		private void OnOpenRoomDetails(RoomsDraggableModel roomsModel)
		{
			Helper.Helper.NavigatePage(new DevicesPage(new RoomsModel
			{
				Id = roomsModel.Id,
				Name = roomsModel.Name,
				Icon = roomsModel.Icon
			}));
		}

		private void OnEditOrReorderRooms(object a)
		{
			Helper.Helper.NavigatePage(new ReorderRoomsPage());
		}

		public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
		{
			base.OnViewModelActiveAsync(sender, eventArgs);
			// Not awaited: the method runs until its first await (the rooms fetch), so the
			// subscriptions below are made while the fetch may still be pending.
			this.ShowAppropriateMessage();
			MessagingCenter.Subscribe<object, RoomsModel>(this, "ROOM_CREATED_OR_EDITED", OnRoomsCreatedOrEdited);
			MessagingCenter.Subscribe<object, string>(this, "ROOM_DELETED", OnRoomsDeleted);
		}

		/// <summary>
		/// Removes the room whose Id equals the messaged id; an unknown id leaves the list
		/// unchanged but still re-evaluates IsRoomsListEmpty.
		/// </summary>
		private void OnRoomsDeleted(object arg1, string roomId)
		{
			try
			{
				RoomsList.BeginUpdate();
				var existingRoom = RoomsList.FirstOrDefault(room => string.Equals(room.Id, roomId));
				if (existingRoom != null)
				{
					RoomsList.RemoveBatch(existingRoom);
				}
			}
			catch (Exception e)
			{
				_logger.Error($"Exception in {nameof(ManageRoomsPageViewModel)}.{nameof(OnRoomsDeleted)}: {e}",
				LogsToWrite.ServicesLogs, nameof(OnRoomsDeleted));
			}
			finally
			{
				// In finally so the batch update is closed even when the lookup or removal throws.
				RoomsList.EndUpdate();
				// True when the list is null or has zero items.
				IsRoomsListEmpty = RoomsList?.Count > 0 ? false : true;
			}
		}

		/// <summary>
		/// An item with the same Id is updated in place (Name and Icon only), which keeps its
		/// position; otherwise a new item is inserted.
		/// </summary>
		private void OnRoomsCreatedOrEdited(object arg1, RoomsModel roomsModel)
		{
			try
			{
				RoomsList.BeginUpdate();
				var existingRoom = RoomsList.FirstOrDefault(room => string.Equals(room.Id, roomsModel.Id));
				if (existingRoom != null)
				{
					existingRoom.Name = roomsModel.Name;
					existingRoom.Icon = roomsModel.Icon;
				}
				else
				{
					var roomItem = new RoomsDraggableModel()
					{
						Id = roomsModel.Id,
						Name = roomsModel.Name,
						Icon = roomsModel.Icon
					};
					RoomsList.InsertBatch(roomItem);
				}
			}
			catch (Exception e)
			{
				_logger.Error($"Exception in {nameof(ManageRoomsPageViewModel)}.{nameof(OnRoomsCreatedOrEdited)}: {e}",
				LogsToWrite.ServicesLogs, nameof(OnRoomsCreatedOrEdited));
			}
			finally
			{
				RoomsList.EndUpdate();
				IsRoomsListEmpty = RoomsList?.Count > 0 ? false : true;
			}
		}

		/// <summary>
		/// The message keys must match the Subscribe calls exactly, or the handlers keep firing
		/// while the page is inactive.
		/// </summary>
		public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
		{
			base.OnViewModelInactiveAsync(sender, eventArgs);
			MessagingCenter.Unsubscribe<object, RoomsModel>(this, "ROOM_CREATED_OR_EDITED");
			MessagingCenter.Unsubscribe<object, string>(this, "ROOM_DELETED");
		}

		/// <summary>
		/// Reconciles RoomsList with the service: removes rooms that are gone, adds new ones,
		/// refreshes names and icons, then sorts. If no gateway is selected, the list is left as it
		/// is.
		/// </summary>
		private async Task ShowAppropriateMessage()
		{
			try
			{
				if (!(_gatewayService.GetSelectedGateway() is GatewayModel gatewayModel))
				{
					return;
				}

				// Any status other than exactly "unreachable", including null, counts as
				// reachable.
				IsGatewayReachable = (gatewayModel.status != "unreachable");

				// A null result skips reconciliation, so the rooms shown before are kept.
				var rooms = await _roomsService.GetRoomsAsync(false);
				if (rooms != null)
				{
					// Ids to remove and rooms to add are gathered before any change, so RoomsList
					// is not modified while it is being enumerated.
					var roomsToRemove = new List<string>();
					foreach (var room in RoomsList)
					{
						if (!rooms.Any(f => string.Equals(f.Id, room.Id)))
						{
							roomsToRemove.Add(room.Id);
						}
					}

					var roomsToAdd = new List<RoomsModel>();
					foreach (var room in rooms)
					{
						if (!RoomsList.Any(item => string.Equals(item.Id, room.Id)))
						{
							roomsToAdd.Add(room);
						}
					}

					RoomsList.BeginUpdate();
					foreach (var item in rooms)
					{
						var existingRoom = RoomsList.FirstOrDefault(room => string.Equals(room.Id, item.Id));
						if (existingRoom != null)
						{
							existingRoom.Name = item.Name;
							existingRoom.Icon = item.Icon;
						}
					}

					foreach (var roomId in roomsToRemove)
					{
						var existingRoom = RoomsList.FirstOrDefault(room => string.Equals(room.Id, roomId));
						if (existingRoom != null)
						{
							RoomsList.RemoveBatch(existingRoom);
						}
					}

					foreach (var room in roomsToAdd)
					{
						var roomItem = new RoomsDraggableModel()
						{
							Id = room.Id,
							Name = room.Name,
							Icon = room.Icon
						};
						RoomsList.InsertBatch(roomItem);
					}

					// Sorting comes last so that inserted items are ordered together with the
					// existing ones.
					RoomsList.Sort(new RoomsOrderComparer());

				}
			}
			catch (Exception e)
			{
				_logger.Error($"Exception in {nameof(ManageRoomsPageViewModel)}.{nameof(ShowAppropriateMessage)}: {e}",
				LogsToWrite.ServicesLogs, nameof(ShowAppropriateMessage));
			}
			finally
			{
				RoomsList?.EndUpdate();
				IsRoomsListEmpty = RoomsList?.Count > 0 ? false : true;
				ResetSeparators();
			}

		}

		/// <summary>
		/// Shows a separator under every item except the last. For example, with three rooms the
		/// flags become true, true, false. An empty or null list is left untouched.
		/// </summary>
		public void ResetSeparators()
		{
			if (RoomsList?.Count > 0)
			{
				RoomsList.ForEach(item => { item.SeparatorVisible = true; });
				RoomsList.Last().SeparatorVisible = false;
			}
		}

	}
}
