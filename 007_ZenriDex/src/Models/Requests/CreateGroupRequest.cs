/*
 * Message creating a named group on a gateway from a list of children. Each child names a device
 * and one of its endpoints.
 */
using Newtonsoft.Json;
using ZenriDex.Data;
using System.Collections.Generic;

namespace ZenriDex.Models.Requests

{
    public class CreateGroupRequest:WebSocketMessage
    {
        public string gatewayId { get; set; }

        public  List<Child> children { get; set; }

        public string name { get; set; }
    }

    public class Child
    {
        public string endpoint { get; set; }

        public string deviceId { get; set; }
    }
}
