/*
 * Pairs a device id with an endpoint id for one device in a room.
 */
namespace ZenriDex.Models
{
    public class RoomsDevices
    {
        public string DeviceId { get; set; }
        public string EndpointId { get; set; }

        public RoomsDevices()
        {
        }
    }
}
