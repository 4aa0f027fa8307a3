/*
 * How long a toast stays on screen and which kind of message it shows.
 */
namespace ZenriDex.Helper
{
    public enum ToastLength
    {
        Short,
        Long
    }

    public enum ToastDisplayLength
    {
        Short,
        Long
    }

    public enum ToastNotificationType
    {
        Info,
        Success,
        Error
    }
}
