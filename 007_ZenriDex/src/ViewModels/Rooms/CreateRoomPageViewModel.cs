/*
 * Runs a room creation screen in one of two modes, chosen at construction by whether it was opened
 * from home creation. Each time the page becomes active, the predefined rooms are reloaded into
 * RoomsList, which clears any earlier selection, and the gateway's reachability flag is refreshed.
 * Tapping a room toggles its selection and keeps IsSaveEnabled in step. On save, home creation
 * mode hands every selected room, each with a new GUID, to the parent page found by PopToPage.
 * Otherwise the single selected room is created through the rooms service, with the device's
 * endpoints, and the new room id goes to AddRoomParentPage.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using ZenriDex.Controls.BottomSheetControl;
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views;
using ZenriDex.Data.Device;
using ZenriDex.Data.Gateway;
using ZenriDex.Data.Rooms;
using ZenriDex.Helper;
using ZenriDex.Models;
using ZenriDex.Models.Settings;
using ZenriDex.PlatformInterfaces;
using ZenriDex.Views.Rooms;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace ZenriDex.ViewModels.Rooms
{
	public class CreateRoomPageViewModel : ViewModelBase
	{
		private readonly IRoomsService _roomsService;
		private readonly IGatewayService _gatewayService;
		private readonly IDeviceService _deviceService;
		private readonly ILogger _logger;
		private string _deviceId;
		/// <summary>
		/// Switches between multi-select with a local hand-back (true) and single-select creation
		/// through the rooms service (false).
		/// </summary>
		private bool comesFromHomeCreation;
		public Action<System.Collections.Generic.List<RoomsModel>> SelectedAction { get; internal set; }
		public ICommand SaveCommand { get; set; }
		public ICommand SelectRoomCommand { get; set; }
		public ICommand AddCustomRoomCommand { get; set; }
		public ICommand CloseCommand { get; set; }
		private bool _isBusy;
		public bool IsBusy
		{
			get => _isBusy;
			set
			{
				SetProperty(ref _isBusy, value);
			}
		}

		ObservableCollection<RoomsDraggableModel> _roomsList = new ObservableCollection<RoomsDraggableModel>();
		public ObservableCollection<RoomsDraggableModel> RoomsList
		{
			get
			{
				return _roomsList;
			}
			set
			{
				SetProperty(ref _roomsList, value);
			}
		}

		private bool _isGatewayReachable;
		public bool IsGatewayReachable
		{
			get
			{
				return _isGatewayReachable;
			}
			set
			{
				SetProperty(ref _isGatewayReachable, value);
			}
		}

		private bool _isSaveEnabled;
		public bool IsSaveEnabled
		{
			get
			{
				return _isSaveEnabled;
			}
			set
			{
				SetProperty(ref _isSaveEnabled, value);
			}
		}

		public bool ComesFromHomeCreation
		{
			get => comesFromHomeCreation;
			set => SetProperty(ref comesFromHomeCreation, value);
		}

		/// <summary>
		/// With no deviceId, the room is created with a null device list, so no endpoints are
		/// assigned.
		/// </summary>
		public CreateRoomPageViewModel(string deviceId = null, bool comesFromHomeCreation = false)
		{
			ComesFromHomeCreation = comesFromHomeCreation;
			_deviceId = deviceId;
			SaveCommand = new Command(OnSave);
			SelectRoomCommand = new Command<RoomsDraggableModel>(OnSelectRoom);
			AddCustomRoomCommand = new Command(OnAddNewRoom);
			CloseCommand = new Command(ClosePage);
			_roomsService = DependencyService.Get<IRoomsService>();
			_gatewayService = DependencyService.Get<IGatewayService>();
			_logger = DependencyService.Get<ILogManager>().GetLog();
			_deviceService = DependencyService.Get<IDeviceService>();
		}

		void ClosePage(object obj)
		{
			Helper.Helper.PopModalPage();
		}

		private async void OnAddNewRoom(object obj)
		{
			try
			{
				var title = Helper.Helper.GetLocalizedString("create_rooms");
				var doneText = Helper.Helper.GetLocalizedString("save");
				// Opens a bottom sheet with the localized title and save label. Cancelling, or any
				// result that is not a RoomsModel, adds nothing.
				var roomContent = new UpdateRoomsPresenter(title, string.Empty, string.Empty, 0, doneText, null, null, null, null);
				var room = await BottomSheetControl.DisplayBottomSheet(roomContent) as RoomsModel;
				if (room != null)
				{
					var tempRoom = new RoomsDraggableModel()
					{
						Name = room.Name,
						Icon = room.Icon
					};
					// The custom room is appended, its separators are fixed, it is selected and it
					// is saved at once. In single-select mode, this makes it the room that gets
					// created.
					RoomsList.Add(tempRoom);
					ResetSeparators();
					MarkSelection(tempRoom);
					OnSave(null);
				}
			}
			catch (Exception ex)
			{
				_logger.Error($"Exception in SelectRoomPageViewMode.OnAddNewRooms: {ex}", LogsToWrite.ViewmodeLogs, nameof(OnAddNewRoom));
			}
		}

		/// <summary>
		/// Outside home creation, all other rooms are cleared first, so at most one room is ever
		/// selected.
		/// </summary>
		private void MarkSelection(RoomsDraggableModel room)
		{
			if (!ComesFromHomeCreation)
			{
				RoomsList?.ForEach(a => a.Selected = false);
			}
			room.Selected = true;
			IsSaveEnabled = true;
		}

		/// <summary>
		/// Save is disabled only when no selected room remains.
		/// </summary>
		private void DeselectRoom(RoomsDraggableModel room)
		{
			room.Selected = false;
			var item = RoomsList.FirstOrDefault(a => a.Selected);
			if (item == null)
			{
				IsSaveEnabled = false;
			}
		}

		private async void OnSelectRoom(RoomsDraggableModel roomsModel)
		{
			if (roomsModel.Selected)
			{
				DeselectRoom(roomsModel);
			}
			else
			{
				MarkSelection(roomsModel);
			}
		}

		private async void OnSave(object obj)
		{
			if (ComesFromHomeCreation)
			{
				var apage = (Helper.Helper.PopToPage(typeof(IGetRoomModelParentPage))) as IGetRoomModelParentPage;
				if (apage != null)
				{
					var roomData = new System.Collections.Generic.List<RoomsDraggableModel>();
					// Selected rooms get new GUIDs on every save, replacing the empty Id set
					// during loading. For example, three selected rooms receive three distinct
					// Ids.
					roomData = RoomsList.Where(room => room.Selected).ToList();
					foreach (var room in roomData)
					{
						room.Id = Guid.NewGuid().ToString();
					}

					apage.newRoom = roomData;
				}
				// The modal is popped even when no matching parent page is found.
				Helper.Helper.PopModalPage();
			}
			else if (RoomsList?.Count > 0)
			{
				var isAnyRoomSelected = RoomsList.Any(item => item.Selected);
				if (isAnyRoomSelected)
				{
					IsBusy = true;
					try
					{
						var device = _deviceService.GetDevice(_deviceId);
						System.Collections.Generic.List<RoomsDevices> roomsDevices = null;
						if (!string.IsNullOrEmpty(_deviceId))
						{
							roomsDevices = new System.Collections.Generic.List<RoomsDevices>();
							// Builds one entry per endpoint, all sharing device.id. For example, a
							// device with endpoints 1 and 2 yields two entries.
							roomsDevices = device.endpoints.Select(s => new RoomsDevices()
							{
								DeviceId = device.id,
								EndpointId = s.endpoint
							}).ToList();
						}

						// In this mode MarkSelection leaves exactly one selected room, so First
						// picks that room.
						var selectedRoom = RoomsList.First(w => w.Selected);
						var roomId = await _roomsService.AddNewRoomAsync(selectedRoom.Name, selectedRoom.Icon, roomsDevices);
						// A null or empty id counts as failure and shows the add-room-failed
						// toast.
						if (!string.IsNullOrEmpty(roomId))
						{
							var apage = (Helper.Helper.PopToPage(typeof(AddRoomParentPage))) as AddRoomParentPage;
							if (apage != null)
							{
								apage.SelectedRoomId = roomId;
							}
						}
						else
						{
							Helper.Helper.ShowToast("add_room_failed_message");
						}
					}
					catch (Exception ex)
					{
						_logger.Error($"Exception in SelectRoomPageViewMode.OnSave: {ex}", LogsToWrite.ViewmodeLogs, nameof(OnSave));
					}
					finally
					{
						// Runs after success, failure or an exception, so the busy indicator
						// always clears.
						IsBusy = false;
					}

				}
			}
		}

		public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
		{
			base.OnViewModelActiveAsync(sender, eventArgs);
			ShowAppropriateMessage();
		}

		public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
		{
			base.OnViewModelInactiveAsync(sender, eventArgs);
		}

		private void ShowAppropriateMessage()
		{
			try
			{
				var gatewayModel = _gatewayService.GetSelectedGateway();
				if (gatewayModel != null)
				{
					// Only the exact status "unreachable" marks the gateway unreachable. With no
					// selected gateway, the previous value is kept.
					IsGatewayReachable = !(gatewayModel.status == "unreachable");
				}

				var messageModelList = _roomsService.GetPredefinedRooms().Select(item => new RoomsDraggableModel()
				{
					Id = string.Empty,
					Name = item.Name,
					Icon = item.Icon
				}).ToList();

				RoomsList = new ObservableCollection<RoomsDraggableModel>(messageModelList);
				ResetSeparators();
			}
			catch (Exception ex)
			{
				_logger.Error($"Exception in ManageRoomsPageViewModel.{nameof(ShowAppropriateMessage)}: {ex}", LogsToWrite.ServicesLogs, nameof(ShowAppropriateMessage));
			}
			finally
			{
				// Runs even when loading throws, so the separators match whatever list is
				// currently present.
				ResetSeparators();
			}
		}

		/// <summary>
		/// Shows the separator on every item except the last. For example, with three rooms the
		/// first two show it and the third hides it. An empty or null list is left untouched.
		/// </summary>
		public void ResetSeparators()
		{
			if (RoomsList?.Count > 0)
			{
				RoomsList.ForEach(item => item.SeparatorVisible = true);
				RoomsList.Last().SeparatorVisible = false;
			}
		}
	}
}
