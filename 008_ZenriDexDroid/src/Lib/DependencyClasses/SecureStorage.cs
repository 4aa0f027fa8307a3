/*
 * Keeps secrets (the sign-in tokens) in the platform's secure storage through Xamarin.Essentials.
 */
using System.Threading.Tasks;
using ZenriDex.PlatformInterfaces;

namespace ZenriDex.Droid.Lib.DependencyClasses
{
    public class SecureStorage : ISecureStorage
    {
        public Task<string> GetAsync(string key) => Xamarin.Essentials.SecureStorage.GetAsync(key);

        public Task SetAsync(string key, string value) => Xamarin.Essentials.SecureStorage.SetAsync(key, value);

        public bool Remove(string key) => Xamarin.Essentials.SecureStorage.Remove(key);
    }
}
