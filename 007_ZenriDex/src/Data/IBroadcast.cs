/*
 * A broadcast exposing two read-only strings, info and status.
 */
namespace ZenriDex.Data
{
    public interface IBroadcast
    {
        string info { get; }

        string status { get; }
    }
}
