namespace ZenriDex.ViewModels.Rule
{
    // The view model of an IChooseDevicePage; ChooseDevicePage hands the chosen device back through ReturnedDeviceData.
    public interface IChooseDevicePageViewModel
    {
        DevicesWithMulEp ReturnedDeviceData { set; }
    }
}
