/*
 * Sign-in contract: builds login requests, including from a deep-link Uri; logs out; checks token
 * and refresh-token validity; and attempts a refresh, reporting success as a bool.
 */
using ZenriDex.Code.Helpers;
namespace ZenriDex.Data
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;

    public interface IAuthenticationService
    {
        ProgressWebViewRequest GetLoginUrlData();

        ProgressWebViewRequest GetDeepLinkLoginUrl(Uri uri);

        Task LogoutUrlAsync(CancellationToken token = default);

        Task<bool> IsRefreshTokenValidAsync();

        Task<bool> IsTokenValidAsync();

        Task<bool> TryRefreshTokensAsync(CancellationToken cancellationToken = default);
    }
}
