namespace ZenriDex.ViewModels.Rule
{
    // A page that takes the device chosen on ChooseDevicePage.
    public interface IChooseDevicePage
    {
    }
}
