/*
 * Contract for deciding, for each raw message string, whether it is intercepted.
 */
namespace ZenriDex.Data.Filters
{
    public interface IBroadcastMessageFilter
    {
        bool InterceptMessage(string message);
    }

}
