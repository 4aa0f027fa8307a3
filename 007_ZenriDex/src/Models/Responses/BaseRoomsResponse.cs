/*
 * Models the gateway's replies to room operations. BaseRoomsResponse adds function and module
 * strings to BackendResponse. Each room reply subclasses it with its own data shape, for create,
 * edit, delete, device assignment and listing. RoomsResponseRoomsModel is shared by create and
 * list, and RoomsResponseDevicesModel names a device by its deviceId and endpointId pair.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class BaseRoomsResponse : BackendResponse
    {
        public string function { get; set; }

        public string module { get; set; }
    }

    public class RoomsResponseRoomsModel
    {
        public string icon_id { get; set; }
        public string name { get; set; }
        public string room_id { get; set; }
    }

    public class RoomsResponseDevicesModel
    {
        public string deviceId { get; set; }
        public string endpointId { get; set; }
    }

    // Response is returned when a room is created in the gateway.
    public class CreateRoomResponse : BaseRoomsResponse
    {
        public CreateRoomResponseData data { get; set; }
    }

    public class CreateRoomResponseData
    {
        /// <summary>
        /// Create returns the new room both as a full model and as a bare room_id, so either can be
        /// read.
        /// </summary>
        public RoomsResponseRoomsModel room { get; set; }
        public string room_id { get; set; }
    }

    // Response is returned when a room is edited in the gateway.
    public class EditRoomResponse : BaseRoomsResponse
    {
        public EditRoomResponseData data { get; set; }
    }

    /// <summary>
    /// Edit data has only icon_id and name, with no room_id, so the reply alone does not say which
    /// room changed.
    /// </summary>
    public class EditRoomResponseData
    {
        public string icon_id { get; set; }
        public string name { get; set; }
    }

    // Response is returned when a room is deleted in the gateway.
    public class DeleteRoomResponse : BaseRoomsResponse
    {
        public DeleteRoomResponseData data { get; set; }
    }

    public class DeleteRoomResponseData
    {
        public string room_id { get; set; }
    }

    // Response is returned when adding or removing devices from a room in the gateway.
    public class AddOrRemoveDevicesInRoomResponse : BaseRoomsResponse
    {
        public AddOrRemoteDevicesInRoomResponseData data { get; set; }
    }

    /// <summary>
    /// One reply shape covers both adding and removing; nothing here records which of the two
    /// happened.
    /// </summary>
    public class AddOrRemoteDevicesInRoomResponseData
    {
        public List<RoomsResponseDevicesModel> devices { get; set; }
        public string room_id { get; set; }
    }

    // Response is returned when getting the list of rooms from the gateway.
    public class GetRoomsResponse : BaseRoomsResponse
    {
        public List<RoomsResponseRoomsModel> data { get; set; }
    }
}
