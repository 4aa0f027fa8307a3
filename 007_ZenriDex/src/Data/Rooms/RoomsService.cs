/*
 * Sends room requests to the currently selected gateway through App.WebsocketManager and mirrors
 * their results in the shared app state (State.Rooms, State.RoomsOrder,
 * State.DevicesOrderInRooms). Every request is a RoomsRequest with action "gatewayAction", module
 * "rooms" and a function name, and it carries the gateway id and channel read when the request is
 * built. The order of rooms and of the devices in a room is kept as lists of ids, both in the
 * state and through IConfigurationService. GetRoomsAsync fills State.Rooms and the room order, and
 * the local-store methods and the comparers then work on that state. The gateway calls return
 * false or null on failure and log the exception instead of throwing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZenriDex.Data.Configuration;
using ZenriDex.Helper;
using ZenriDex.Models;
using ZenriDex.Models.Device;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;
using ZenriDex.Models.Settings;
using ZenriDex.PlatformInterfaces;
using ZenriDex.State;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(ZenriDex.Data.Rooms.RoomsService))]
namespace ZenriDex.Data.Rooms
{
    /// <summary>
    /// Keeps no room list of its own apart from the predefined types; the rooms live in the app
    /// State, so every instance reads and changes the same data.
    /// </summary>
    public class RoomsService : IRoomsService
    {
        /// <summary>
        /// Built once in the constructor and sorted by localized name, so its order depends on the
        /// language active when the service was created.
        /// </summary>
        private List<RoomsModel> predefined;
        private ILogger _logger;

        private IConfigurationService _configurationService;
        /// <summary>
        /// Read from the app state on every access, so if the user switches gateway, the next
        /// request that is built goes to the new gateway and its saved orders.
        /// </summary>
        public Models.Gateway.GatewayModel SelectedGateway
        {
            get
            {
                return ((App)Application.Current).State.SelectedGateway;
            }
        }

        public RoomsService()
        {
            _logger = DependencyService.Get<ILogManager>().GetLog();
            _configurationService = DependencyService.Get<IConfigurationService>();

            // Sorting by the translated Name makes both GetPredefinedRooms and GetRoomsIcons
            // follow alphabetical order in the current language, not the order written here.
            predefined = new List<RoomsModel>()
            {
                new RoomsModel() { Icon = "room_living", Name = Helper.Helper.GetLocalizedString("room_living")},
                new RoomsModel() { Icon = "room_bedroom", Name = Helper.Helper.GetLocalizedString("room_bedroom")},
                new RoomsModel() { Icon = "room_kids", Name = Helper.Helper.GetLocalizedString("room_kids")},
                new RoomsModel() { Icon = "room_family", Name = Helper.Helper.GetLocalizedString("room_family")},
                new RoomsModel() { Icon = "room_kitchen", Name = Helper.Helper.GetLocalizedString("room_kitchen")},
                new RoomsModel() { Icon = "room_bathroom", Name = Helper.Helper.GetLocalizedString("room_bathroom")},
                new RoomsModel() { Icon = "room_dining", Name = Helper.Helper.GetLocalizedString("room_dining")},
                new RoomsModel() { Icon = "room_dressing", Name = Helper.Helper.GetLocalizedString("room_dressing")},
                new RoomsModel() { Icon = "room_gaming", Name = Helper.Helper.GetLocalizedString("room_gaming")},
                new RoomsModel() { Icon = "room_basement", Name = Helper.Helper.GetLocalizedString("room_basement")},
                new RoomsModel() { Icon = "room_outdoor", Name = Helper.Helper.GetLocalizedString("room_outdoor")},
                new RoomsModel() { Icon = "room_pool", Name = Helper.Helper.GetLocalizedString("room_pool")},
                new RoomsModel() { Icon = "room_garden_shed", Name = Helper.Helper.GetLocalizedString("room_garden_shed")},
                new RoomsModel() { Icon = "room_attic", Name = Helper.Helper.GetLocalizedString("room_attic")},
                new RoomsModel() { Icon = "room_home_office", Name = Helper.Helper.GetLocalizedString("room_home_office")},
                new RoomsModel() { Icon = "room_spa", Name = Helper.Helper.GetLocalizedString("room_spa")},
                new RoomsModel() { Icon = "room_fitness", Name = Helper.Helper.GetLocalizedString("room_fitness")},
                new RoomsModel() { Icon = "room_terrace", Name = Helper.Helper.GetLocalizedString("room_terrace")},
                new RoomsModel() { Icon = "room_lavatory", Name = Helper.Helper.GetLocalizedString("room_lavatory")},
                new RoomsModel() { Icon = "room_utility", Name = Helper.Helper.GetLocalizedString("room_utility")},
                new RoomsModel() { Icon = "room_hallway", Name = Helper.Helper.GetLocalizedString("room_hallway")},
                new RoomsModel() { Icon = "room_garage", Name = Helper.Helper.GetLocalizedString("room_garage")},
                new RoomsModel() { Icon = "room_generic", Name = Helper.Helper.GetLocalizedString("room_generic")},
            }.OrderBy(o => o.Name).ToList();

        }

        /// <summary>
        /// Asks the gateway to put the given device endpoints into an existing room; returns true
        /// only when the response status is "ok".
        /// </summary>
        public async Task<bool> AddNewDevicesInRoomAsync(string roomId, List<RoomsDevices> roomsDevices)
        {
           

            // Make Request
            var request = new RoomsRequest()
            {
                action = "gatewayAction",
                module = "rooms",
                function = "add_room_devices",
                @params = new List<RoomsRequestParams>()
                {
                    new RoomsRequestParams()
                    {
                       room_id = roomId,
                       devices = roomsDevices?.Select(s => new RoomsParamDevice()
                        {
                            deviceId = s.DeviceId,
                            endpointId = s.EndpointId
                        }).ToList()
                    }
                }
            };

            //SelectedGateway part of the request
            request.gatewayId = SelectedGateway.gatewayId;
            request.channel = SelectedGateway.channel;

            try
            {
                var resp = await App.WebsocketManager.SendAsync<RoomsRequest, AddOrRemoveDevicesInRoomResponse>(request);

                //Give the gateway a second to complete the job
                await Task.Delay(TimeSpan.FromSeconds(1));

                // A null response gives false, while a response whose status is null throws inside
                // the try, is logged and also ends in false. The one-second pause above waits without
                // blocking the calling thread before this check.
                return resp?.status.Equals("ok") ?? false;
            }
            catch (Exception e)
            {
                _logger.Error("Exception: " + e.ToString(),
                                      LogsToWrite.DataLogs, "AddNewDevicesInRoomAsync");
            }

            return false;
        }

        /// <summary>
        /// Creates a room on the gateway, optionally with devices already in it, and returns the
        /// new room id that the gateway assigned. Local state is not changed here;
        /// AddOrUpdateRoomInLocalStore does that once the id is known.
        /// </summary>
        public async Task<string> AddNewRoomAsync(string name, string icon, List<RoomsDevices> roomsDevices)
        {
            // Make Request
            var request = new RoomsRequest()
            {
                action = "gatewayAction",
                module = "rooms",
                function = "create_room",
                @params = new List<RoomsRequestParams>()
                {
                    new RoomsRequestParams()
                    {
                        name = name,
                        icon_id = icon,
                        devices = roomsDevices?.Select(s => new RoomsParamDevice()
                        {
                            deviceId = s.DeviceId,
                            endpointId = s.EndpointId
                        }).ToList()
                    }
                }
            };

            //SelectedGateway part of the request
            request.gatewayId = SelectedGateway.gatewayId;
            request.channel = SelectedGateway.channel;

            try
            {
                var resp = await App.WebsocketManager.SendAsync<RoomsRequest, CreateRoomResponse>(request);

                // Any status other than "ok" gives null, the same result as a caught exception, so
                // callers cannot tell a refusal from a failure.
                return resp.status.Equals("ok") ? resp.data.room_id : null;
            }
            catch (Exception e)
            {
                _logger.Error("Exception: " + e.ToString(),
                                      LogsToWrite.DataLogs, "AddNewRoomAsync");
            }

            return null;
        }

        /// <summary>
        /// Brings State.Rooms up to date after a create or edit without a round trip. It returns
        /// false and changes nothing when the id or name is empty or no room list is loaded.
        /// </summary>
        public bool AddOrUpdateRoomInLocalStore(string roomId, string name, string icon)
        {
            // ToList makes a new list, but it holds the same RoomsModel objects as the state, so
            // the update branch changes the cached rooms directly.
            List<RoomsModel> rooms = ((App)Application.Current).State?.Rooms?.ToList();

            if (!string.IsNullOrEmpty(roomId)
                && !string.IsNullOrEmpty(name)
                && rooms != null)
            {

                var room = rooms.FirstOrDefault(f => string.Equals(f.Id, roomId));

                // An existing room only gets its name and icon replaced, so its place in the saved
                // order stays as it is.
                if (room != null)
                {
                    //Update room
                    room.Name = name;
                    room.Icon = icon;
                }
                else
                {
                    // The list is put in display order before the new room is appended, so the
                    // saved order keeps the old sequence and puts the new room last. For example,
                    // order [a, b] plus new room c is saved as [a, b, c].
                    rooms.Sort(new RoomsOrderComparer());

                    //Add room
                    var roomModel = new RoomsModel()
                    {
                        Id = roomId,
                        Name = name,
                        Icon = icon
                    };

                    rooms.Add(roomModel);
                    // A copy is saved, so State.RoomsOrder does not point at the same list that
                    // becomes State.Rooms on the next line.
                    SaveRoomsOrder(rooms.ToList());
                }

                ((App)Application.Current).State.Rooms = rooms;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Removes a room from State.Rooms in place, comparing ids with ==, and saves the remaining
        /// ids as the new order; returns false when no room has that id or no list is loaded.
        /// </summary>
        public bool RemoveRoomFromStorage(string id)
        {
            var roomToRemove = ((App)Application.Current).State?.Rooms?.FirstOrDefault(r => r.Id == id);

            if (roomToRemove != null)
            {
                ((App)Application.Current).State.Rooms.Remove(roomToRemove);
                SaveRoomsOrder(((App)Application.Current).State.Rooms.ToList());

                return true;
            }

            return false;
        }

        /// <summary>
        /// Only tells the gateway to delete the room; State.Rooms and the saved order are untouched
        /// until RemoveRoomFromStorage is called.
        /// </summary>
        public async Task<bool> DeleteRoomAsync(string id)
        {
            var request = new RoomsRequest()
            {
                action = "gatewayAction",
                module = "rooms",
                function = "delete_room",
                @params = new List<RoomsRequestParams>()
                {
                    new RoomsRequestParams()
                    {
                        room_id = id
                    }
                },
                gatewayId = SelectedGateway.gatewayId,
                channel = SelectedGateway.channel
            };

            try
            {
                DeleteRoomResponse resp = await App.WebsocketManager.SendAsync<RoomsRequest, DeleteRoomResponse>(request);
                return resp?.status.Equals("ok") ?? false;
            }
            catch (Exception e)
            {
                _logger.Error("Exception: " + e.ToString(),
                                      LogsToWrite.DataLogs, "DeleteRoomAsync");
            }

            return false;
        }

        /// <summary>
        /// Returns clones of the devices assigned to a room, in the user's saved order, and writes
        /// that order back so that it matches the devices now present.
        /// </summary>
        public List<DeviceReportDatum> GetDevicesInRoom(string roomId)
        {
            var devices = ((App)Application.Current).State?.Devices?.data;

            if (devices != null && devices.Count > 0)
            {
                // A device's room is taken from its first endpoint only. A device with an empty
                // endpoint list has a null room_id and would match only a null roomId. Cloning
                // keeps callers from changing State.Devices.
                var devicesInRoom = devices.Where(w => w.endpoints != null && string.Equals(w.endpoints.FirstOrDefault()?.room_id, roomId)).Select(s => s.Clone()).OrderBy(o => o.name).ToList();

                var savedOrderInDevicesInRooms = _configurationService.GetDevicesForRoom(roomId, SelectedGateway.gatewayId, SelectedGateway.srcGw);
                // With no saved order, an empty list is stored in State.DevicesOrderInRooms, so
                // the comparer below always finds an entry for this room.
                savedOrderInDevicesInRooms = savedOrderInDevicesInRooms == null ? new List<string>() : savedOrderInDevicesInRooms;

                if (((App)Application.Current).State.DevicesOrderInRooms == null)
                {
                    ((App)Application.Current).State.DevicesOrderInRooms = new Dictionary<string, List<string>>();
                }

                ((App)Application.Current).State.DevicesOrderInRooms[roomId] = savedOrderInDevicesInRooms;

                // The comparer gets only the room id; the saved order was put into
                // State.DevicesOrderInRooms[roomId] just above, before this sort.
                devicesInRoom.Sort(new RoomsDevicesOrderComparer(roomId));

                // Saving the sorted result drops ids of devices that have left the room and adds
                // new ones, so the saved order stays in step with what the gateway reports.
                SaveDevicesOrderInRoom(roomId, devicesInRoom);

                return devicesInRoom;
            }

            return new List<DeviceReportDatum>();
        }

        public List<RoomsModel> GetPredefinedRooms()
        {
            // Returns a new list holding the same RoomsModel objects, so changing an item also
            // changes the predefined list.
            return predefined.ToList();
        }

        public RoomsModel GetRoomInformation(string roomId)
        {
            // Looks only in the cached State.Rooms; returns null if the rooms were never loaded or
            // the id is unknown.
            return ((App)Application.Current).State?.Rooms?.FirstOrDefault(f => string.Equals(f.Id, roomId));
        }

        /// <summary>
        /// Serves the cached rooms unless forceRefresh is set or nothing is cached. Otherwise it
        /// fetches them from the gateway, applies and saves the user's order, replaces State.Rooms
        /// and broadcasts ROOMS_REFRESHED.
        /// </summary>
        public async Task<List<RoomsModel>> GetRoomsAsync(bool forceRefresh = false)
        {
            //RoomsOrder is the list of room ids. It has to be initialized first.
            if (((App)Application.Current).State.RoomsOrder == null)
            {
                ((App)Application.Current).State.RoomsOrder = new List<string>();
            }

            // The cached path sorts a copy, so State.Rooms keeps its own order and nothing is
            // saved or broadcast.
            if (((App)Application.Current).State?.Rooms != null && !forceRefresh)
            {
                var resultList = ((App)Application.Current).State.Rooms.ToList();

                resultList.Sort(new RoomsOrderComparer());

                return resultList;
            }

            // Make Request
            var request = new RoomsRequest()
            {
                action = "gatewayAction",
                module = "rooms",
                function = "get_rooms",
                @params = new List<RoomsRequestParams>()
                {
                    new RoomsRequestParams()
                    {
                    }
                },
                gatewayId = SelectedGateway.gatewayId,
                channel = SelectedGateway.channel
            };

            try

            {
                GetRoomsResponse resp = await App.WebsocketManager.SendAsync<RoomsRequest, GetRoomsResponse>(request);

                if (resp != null && resp.status.Equals("ok"))
                {
                    List<RoomsModel> responseRoomsConverted = resp.data?.Select(s => new RoomsModel()
                                    {
                                        Id = s.room_id,
                                        Name = s.name,
                                        Icon = s.icon_id
                                    }).ToList();

                    // A response with no data is treated as a home with zero rooms, not as a
                    // failure.
                    if (responseRoomsConverted == null)
                    {
                        responseRoomsConverted = new List<RoomsModel>();
                    }


                    if (((App)Application.Current).State.RoomsOrder == null)
                    {
                        ((App)Application.Current).State.RoomsOrder = new List<string>();
                    }

                    //Get saved room orders
                    var orderedRooms = _configurationService.GetAllRoomsForGateway(SelectedGateway.gatewayId, SelectedGateway.srcGw);

                    // With no saved order for this gateway, the order the gateway returned becomes
                    // the saved order. SaveRoomsOrder also stores it in State.RoomsOrder.
                    if (orderedRooms == null || orderedRooms.Count == 0)
                    {
                        orderedRooms = responseRoomsConverted.Select(s => s.Id).ToList();
                        SaveRoomsOrder(orderedRooms);
                    }
                    else
                    {
                        //Apply the saved order to the list.
                        ((App)Application.Current).State.RoomsOrder = orderedRooms;
                        // The saved order goes into State.RoomsOrder before the name sort and the
                        // comparer sort run. Saving the sorted list afterwards drops ids the
                        // gateway no longer has and adds rooms that were missing from the saved
                        // order.
                        responseRoomsConverted = responseRoomsConverted.OrderBy(o => o.Name).ToList();
                        responseRoomsConverted.Sort(new RoomsOrderComparer());
                        SaveRoomsOrder(responseRoomsConverted);
                    }

                    ((App)Application.Current).State.Rooms = responseRoomsConverted;

                    // Sent only after State.Rooms has been replaced, so subscribers that read the
                    // state see the new list.
                    MessagingCenter.Send<object>(this, "ROOMS_REFRESHED");

                    return responseRoomsConverted;

                }
            }
            catch(Exception e)
            {
                _logger.Error("Exception: " + e.ToString(),
                                      LogsToWrite.DataLogs, "GetRoomsAsync");
            }

            // A non-"ok" status or an exception gives null, not an empty list, and leaves the
            // cached rooms and the saved order unchanged.
            return null;
        }

        public List<string> GetRoomsIcons()
        {
            // Icons come back in the same alphabetical order as GetPredefinedRooms, so index i in
            // both lists belongs to the same room type.
            return predefined.Select(s => s.Icon).ToList();
        }

        /// <summary>
        /// Takes the given device endpoints out of a room on the gateway; returns true only for an
        /// "ok" response.
        /// </summary>
        public async Task<bool> RemoveDeviceFromRoomAsync(string roomId, List<RoomsDevices> roomsDevices)
        {
          

            // Make Request
            var request = new RoomsRequest()
            {
                action = "gatewayAction",
                module = "rooms",
                function = "remove_room_devices",
                @params = new List<RoomsRequestParams>()
                {
                    new RoomsRequestParams()
                    {
                       // roomsDevices must not be null: this Select runs before the try, so a null
                       // list throws to the caller instead of being logged.
                       devices = roomsDevices.Select(s => new RoomsParamDevice()
                        {
                            deviceId = s.DeviceId,
                            endpointId = s.EndpointId
                        }).ToList(),
                       room_id = roomId
                    }
                },
                gatewayId = SelectedGateway.gatewayId,
                channel = SelectedGateway.channel
            };

            try
            {
                AddOrRemoveDevicesInRoomResponse resp = await App.WebsocketManager.SendAsync<RoomsRequest, AddOrRemoveDevicesInRoomResponse>(request);

                if (resp != null && resp.status.Equals("ok"))
                {
                    return true;
                }

            }

            catch (Exception e)
            {
                _logger.Error("Exception: " + e.ToString(),
                                                    LogsToWrite.DataLogs, "RemoveDeviceFromRoomAsync");

            }

            return false;
        }


        /// <summary>
        /// Sends the room's current id, icon and name to the gateway as an edit. Local state is
        /// left as it is, so callers update it with AddOrUpdateRoomInLocalStore.
        /// </summary>
        public async Task<bool> UpdateRoomAsync(RoomsModel room)
        {
            
            //Request
            var request = new RoomsRequest()
            {
                action = "gatewayAction",
                module = "rooms",
                function = "edit_room",
                @params = new List<RoomsRequestParams>()
                {
                    new RoomsRequestParams()
                    {
                       room_id = room.Id,
                       icon_id = room.Icon,
                       name = room.Name
                    }
                },
                gatewayId = SelectedGateway.gatewayId,
                channel = SelectedGateway.channel
            };

            try
            {
                EditRoomResponse resp = await App.WebsocketManager.SendAsync<RoomsRequest, EditRoomResponse>(request);

                if (resp != null && resp.status.Equals("ok"))
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                _logger.Error("Exception: " + e.ToString(),
                                      LogsToWrite.DataLogs, "UpdateRoomAsync");
            }

            return false;
        }

        /// <summary>
        /// Persists the room order under the gateway id and keeps the same list instance as
        /// State.RoomsOrder, so later changes to the passed list show up in the state. Always
        /// returns true.
        /// </summary>
        public bool SaveRoomsOrder(List<string> roomIds)
        {
            _configurationService.SaveAllRoomsForGateway(roomIds, SelectedGateway.gatewayId);

            ((App)Application.Current).State.RoomsOrder = roomIds;

            return true;
        }

        /// <summary>
        /// These overloads keep only the ids in list order, so the position of each item is the
        /// order that gets saved.
        /// </summary>
        public bool SaveRoomsOrder(List<RoomsModel> roomList)
        {
            return SaveRoomsOrder(roomList.Select(s => s.Id).ToList());
        }

        public bool SaveRoomsOrder(List<RoomsDraggableModel> roomList)
        {
            return SaveRoomsOrder(roomList.Select(s => s.Id).ToList());
        }

        /// <summary>
        /// Replaces the saved device order for one room, both in configuration and in
        /// State.DevicesOrderInRooms, creating the dictionary if needed. Any earlier order for that
        /// room is overwritten. Always returns true.
        /// </summary>
        public bool SaveDevicesOrderInRoom(string roomId, List<string> deviceIds)
        {
            _configurationService.SaveDevicesForRoom(deviceIds, roomId, SelectedGateway.gatewayId);

            if (((App)Application.Current).State.DevicesOrderInRooms == null)
            {
                ((App)Application.Current).State.DevicesOrderInRooms = new Dictionary<string, List<string>>();
            }

            ((App)Application.Current).State.DevicesOrderInRooms[roomId] = deviceIds;


            _configurationService.SaveDevicesForRoom(deviceIds, roomId, SelectedGateway.gatewayId);

            return true;
        }

        public bool SaveDevicesOrderInRoom(string roomId, List<DeviceListItem> deviceList)
        {
            // Saves only the Id of each item, in the list's current order.
            return SaveDevicesOrderInRoom(roomId, deviceList.Select(s => s.Id).ToList());
        }

        public bool SaveDevicesOrderInRoom(string roomId, List<DeviceReportDatum> deviceList)
        {
            return SaveDevicesOrderInRoom(roomId, deviceList.Select(s => s.id).ToList());
        }
    }
}
