/*
 * Inspects an IBroadcast asynchronously and returns a bool result.
 */
namespace ZenriDex.Data.Filters
{
    using System.Threading.Tasks;

    public interface IBroadcastFilter
    {
        Task<bool> HandleBroadcastAsync(IBroadcast broadcast);
    }

    public interface IBroadcastFilter<T> where T : IBroadcast
    {
        Task<bool> HandleBroadcastAsync(T broadcast);
    }
}
