/*
 * Message naming one device on a gateway by id, nothing more.
 */
using Newtonsoft.Json;
using ZenriDex.Data;

namespace ZenriDex.Models.Requests

{
    public class ZwaveRemoveDeviceRequest: WebSocketMessage
    {
        public string gatewayId{ get; set;}

        public string deviceId { get; set; }
      
    }
}
