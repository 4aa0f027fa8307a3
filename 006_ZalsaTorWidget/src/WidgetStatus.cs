/*
 * Outcome codes that the backend methods return or pass to onError.
 */
namespace ZalsaTor.Widget
{
    public enum WidgetStatus
    {
        success = 0,
        unknown_error = 1,
        not_logged_in = 2,
        connection_error = 3
    }
}
