/*
 * Lets a filter written for one broadcast type also be called through the untyped interface by
 * casting and forwarding.
 */
namespace ZenriDex.Data.Filters
{
    using System.Threading.Tasks;

    public abstract class BaseBroadcastFilter<T> : IBroadcastFilter, IBroadcastFilter<T> where T : IBroadcast
    {
        public abstract Task<bool> HandleBroadcastAsync(T broadcast);
        public Task<bool> HandleBroadcastAsync(IBroadcast broadcast)
        {
            // A broadcast of any other type throws InvalidCastException here rather than returning
            // false.
            return HandleBroadcastAsync((T)broadcast);
        }
    }
}
