namespace ZenriDex.ViewModels
{
    // The time zone chosen on ChangeTimeZonePage is written back through ReturnedTimeZone.
    public interface ITimeZonePageViewModel
    {
        string ReturnedTimeZone { get; set; }
    }
}
