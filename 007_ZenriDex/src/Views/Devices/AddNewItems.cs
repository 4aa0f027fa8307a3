/*
 * Placeholder items that the device page lists append after their rows, so the list's template
 * selector shows an "add" entry for them.
 */
namespace ZenriDex.Views.Devices
{
    public class AddNewGroup
    {
    }

    public class AddNewRule
    {
    }

    public class AddNewScheduler
    {
    }
}
