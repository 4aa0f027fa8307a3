/*
 * Keeps the access and refresh tokens in platform secure storage under two fixed keys, serving
 * both the token store interface used by authentication and the token provider interface.
 */
using System.Threading.Tasks;
using ZenriDex.Data;
using ZenriDex.PlatformInterfaces;

namespace ZenriDex.Authentication
{
	public class TokenStore : ITokenStore, ITokenProvider
	{
        protected ISecureStorage SecureStorage { get; }

        /// <summary>
        /// The getters, setters and ClearTokens all share these key names, so renaming one would
        /// orphan tokens already saved under the old name.
        /// </summary>
        private const string AccessTokenKeyName = "accessToken";
		private const string RefreshTokenKeyName = "refreshToken";

		public TokenStore(ISecureStorage secureStorage)
        {
            SecureStorage = secureStorage;
        }

		/// <summary>
		/// Removes both entries without returning a task, so callers such as logout cannot await
		/// the removal.
		/// </summary>
		public void ClearTokens()
		{
			SecureStorage.Remove(AccessTokenKeyName);
            SecureStorage.Remove(RefreshTokenKeyName);
        }

		public Task<string> GetRefreshTokenAsync()
		{
			return SecureStorage.GetAsync(RefreshTokenKeyName);
		}

		public Task<string> GetTokenAsync()
		{
			return SecureStorage.GetAsync(AccessTokenKeyName);
        }

		public Task SetRefreshTokenAsync(string refreshToken)
		{
			return SecureStorage.SetAsync(RefreshTokenKeyName, refreshToken);
        }

		public Task SetTokenAsync(string token)
		{
			return SecureStorage.SetAsync(AccessTokenKeyName, token);
        }
    }
}
