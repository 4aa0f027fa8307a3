/*
 * Parameter holder for setMode; SmartMode becomes the "mode" field.
 */
namespace ZalsaTor.Widget.Backend.Requests
{
    public class SetModeRequestData
    {
        public string SmartMode { get; set; }
    }
}
