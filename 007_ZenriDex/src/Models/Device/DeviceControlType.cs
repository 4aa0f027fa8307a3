namespace ZenriDex.Models.Device
{
    /// <summary>
    /// Kind of control a device row offers; DeviceListItem only carries it.
    /// </summary>
    public enum DeviceControlType
    {
    }
}
