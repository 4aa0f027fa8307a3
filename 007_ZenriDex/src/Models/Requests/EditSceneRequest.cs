/*
 * Request that edits scenes on one gateway. It sends a list of EditSceneParam payloads.
 */
using System.Collections.Generic;
using ZenriDex.Data;

namespace ZenriDex.Models.Requests
{
    public class EditSceneRequest : BackendRequest
    {
        public List<EditSceneParam> @params { get; set; }
        public string gatewayId { get; set; }
    }
}
