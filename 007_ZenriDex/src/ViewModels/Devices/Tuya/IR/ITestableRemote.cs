/*
 * A remote control that can be tried with one candidate remote index after another
 * (ACRemoteControlViewModel, driven by IRRemoteControlBasePageViewModel).
 */
namespace ZenriDex.ViewModels.Devices.Tuya.IR
{
    public interface ITestableRemote
    {
        void SetNewCurrentIndex(string s);
    }
}
