/*
 * Platform key/value store for secrets (the tokens of TokenStore); each platform registers its
 * implementation with the DependencyService.
 */
using System.Threading.Tasks;

namespace ZenriDex.PlatformInterfaces
{
    public interface ISecureStorage
    {
        Task<string> GetAsync(string key);

        Task SetAsync(string key, string value);

        bool Remove(string key);
    }
}
