/*
 * Handles an IBroadcast asynchronously under a string key.
 */
namespace ZenriDex.Data
{
    using System.Threading.Tasks;

    public interface IBroadcastHandler
    {
        Task HandleBroadcastAsync(string key, IBroadcast broadcast);
    }
}
