namespace ZenriDex.ViewModels
{
    // A page whose view model takes a time zone back from ChangeTimeZonePage.
    public interface ITimeZonePage
    {
    }
}
