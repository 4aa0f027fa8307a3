/*
 * Manages the login session's tokens against the authentication backend. Two methods build webview
 * requests carrying a Referrer header, one for the login page and one for a deep link. Logout and
 * refresh send the stored refresh token as a cookie through a Flurl client that does not follow
 * redirects and accepts any status code. TryRefreshTokensAsync reads new tokens from the
 * response's set-cookie headers into the token store; it clears the store on 401 and keeps the old
 * tokens for other non-OK statuses. The validity checks read from the same store and test expiry.
 */
using ZenriDex.Code.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Flurl.Http;
using Flurl.Http.Configuration;
using Microsoft.AppCenter.Crashes;
using Microsoft.Extensions.Logging;
using Microsoft.Net.Http.Headers;
using ZenriDex.Data;
using ZenriDex.Helper;

namespace ZenriDex.Authentication
{
    public class AuthenticationService : IAuthenticationService
    {
        public ITokenStore TokenStore { get; }
        protected IBackendSettings BackendSettings { get; }
        protected ILogger<AuthenticationService> Logger { get; }

        public AuthenticationService(IBackendSettings backendSettings,
            ITokenStore tokenStore,
            ILogger<AuthenticationService> logger)
        {
            BackendSettings = backendSettings;
            TokenStore = tokenStore;
            Logger = logger;
        }

        /// <summary>
        /// Login starts at the configured token URL, with the configured Referrer passed to the
        /// webview as a header.
        /// </summary>
        public ProgressWebViewRequest GetLoginUrlData()
        {
            IDictionary<string, string> headers = new Dictionary<string, string>();
            headers.Add("Referrer", BackendSettings.AuthenticationSettings.Referrer);
            return Helper.Helper.CreateWebviewRequest(BackendSettings.AuthenticationSettings.UrlToken, headers);
        }

        /// <summary>
        /// Uses the same header as GetLoginUrlData but targets a URI taken from a deep link; a null
        /// uri throws on ToString.
        /// </summary>
        public ProgressWebViewRequest GetDeepLinkLoginUrl(Uri uri)
        {
            IDictionary<string, string> headers = new Dictionary<string, string>();
            headers.Add("Referrer", BackendSettings.AuthenticationSettings.Referrer);
            return Helper.Helper.CreateWebviewRequest(uri.ToString(), headers);
        }

        public async Task LogoutUrlAsync(CancellationToken token = default)
        {
	        var request = new FlurlClient(BackendSettings.AuthenticationSettings.UrlLogout)
		        .Configure(settings => { settings.HttpClientFactory = new NoRedirectHttpClientFactory(); })
		        .Request()
		        .AllowAnyHttpStatus()
		        .WithHeader("Origin", BackendSettings.AuthenticationSettings.Referrer)
		        .WithHeader("Referrer", BackendSettings.AuthenticationSettings.Referrer);

	        // The Host and PathAndQuery of the configured refresh-cookie URL become the cookie's
	        // domain and path, so any query string in that URL ends up in the path.
	        var cookie = new Cookie
	        {
		        Domain = new Uri(BackendSettings.AuthenticationSettings.CookiePathRefreshToken).Host,
		        Path = new Uri(BackendSettings.AuthenticationSettings.CookiePathRefreshToken).PathAndQuery,
		        Name = BackendSettings.AuthenticationSettings.CookieNameRefreshToken,
		        Value = await TokenStore.GetRefreshTokenAsync()
	        };

	        // The refresh token has already been copied into the cookie, so clearing the store
	        // right after starting the request does not empty the request. The store is cleared
	        // before the outcome is known, so it is emptied even if the request then fails or is
	        // cancelled.
	        var logout = request
		        .WithCookie(cookie)
		        .GetAsync(token);
	        
	        // Cookies sometimes have issues on Android and so we clear the tokens explicitly here
	        TokenStore.ClearTokens();
	        await logout;
        }

        /// <summary>
        /// Returns true only for a non-empty stored token that parses as a JWT and has not yet
        /// expired; IsTokenValidAsync below does the same for the access token.
        /// </summary>
        public async Task<bool> IsRefreshTokenValidAsync()
        {
	        var refreshToken = await TokenStore.GetRefreshTokenAsync();
	        return !string.IsNullOrEmpty(refreshToken) && refreshToken.IsValid();
        }

        public async Task<bool> IsTokenValidAsync()
        {
	        var token = await TokenStore.GetTokenAsync();
	        return !string.IsNullOrEmpty(token) && token.IsValid();
        }

        /// <summary>
        /// Returns true when new tokens were stored or when the server gave an unexpected status.
        /// Returns false when a 200 response lacks the refresh cookie or when the server answers
        /// 401, and the 401 case also empties the store.
        /// </summary>
        public async Task<bool> TryRefreshTokensAsync(CancellationToken cancellationToken = default)
        {
	        // The client is disposed when the method returns.
	        using var client = new FlurlClient();
	        var request = client.Configure(settings =>
				        {
							settings.HttpClientFactory = new NoRedirectHttpClientFactory();
				        })
		        .Request(BackendSettings.AuthenticationSettings.UrlRefreshToken)
		        .AllowAnyHttpStatus()
		        .WithHeader("Origin", BackendSettings.AuthenticationSettings.Referrer)
		        .WithHeader("Referrer", BackendSettings.AuthenticationSettings.Referrer);

	        var cookie = new Cookie
	        {
		        Domain = new Uri(BackendSettings.AuthenticationSettings.CookiePathRefreshToken).Host,
		        Path = new Uri(BackendSettings.AuthenticationSettings.CookiePathRefreshToken).PathAndQuery,
		        Name = BackendSettings.AuthenticationSettings.CookieNameRefreshToken,
		        Value = await TokenStore.GetRefreshTokenAsync()
	        };

	        HttpResponseMessage httpResponse = await request
		        .WithCookie(cookie)
		        .GetAsync(cancellationToken);

	        Logger.LogInformation($"Received HTTP Status code:{httpResponse.StatusCode} while trying to refresh the token");

	        if (httpResponse.StatusCode == HttpStatusCode.OK)
	        {
		        httpResponse.Headers.TryGetValues("set-cookie", out var newCookies);

		        // Unfortunately, HttpClient doesn't identify a cookie that at the same time has a "set-cookie" and
		        // "set-cookie2" header. Hence, we remove the erroneous "version=1" from the "set-cookie" headers
		        var removeVersion = new Regex(" version=1;", RegexOptions.IgnoreCase);
		        // A 200 response without set-cookie headers leaves newCookies null, which becomes
		        // an empty sequence here; the method then returns false below because no refresh
		        // cookie is found.
		        IEnumerable<string> modified = (newCookies ?? Enumerable.Empty<string>()).Select(x => removeVersion.Replace(x, string.Empty));

		        // Keys are cookie names, so two set-cookie headers with the same name make
		        // ToDictionary throw.
		        var mapRawCookies = SetCookieHeaderValue.ParseList(modified.ToList())
			        .ToDictionary(x => x.Name.Value, x => x.Value.Value);

		        string token = mapRawCookies.ContainsKey(BackendSettings.AuthenticationSettings.CookieNameToken)
			        ? mapRawCookies[BackendSettings.AuthenticationSettings.CookieNameToken]
			        : null;
		        string refreshToken = mapRawCookies.ContainsKey(BackendSettings.AuthenticationSettings.CookieNameRefreshToken)
			        ? mapRawCookies[BackendSettings.AuthenticationSettings.CookieNameRefreshToken]
			        : null;

		        // Only the refresh cookie is required. If the access cookie is missing, token
		        // stays null and is still written to the store.
		        if (refreshToken == null)
		        {
			        return false;
		        }

		        await TokenStore.SetTokenAsync(token);
		        await TokenStore.SetRefreshTokenAsync(refreshToken);

		        return true;
	        }

	        if (httpResponse.StatusCode == HttpStatusCode.Unauthorized)
	        {
				// A 401 means the refresh token was rejected: the status is reported to App Center
				// and both stored tokens are removed.
				Crashes.TrackError(new HttpStatusCodeException(httpResponse.StatusCode));
		        Logger.LogInformation("Purging the token store!!!");
		        TokenStore.ClearTokens();
		        return false;
	        }
	        
	        // With redirects disabled, a 302 arrives here as it is. Because it is neither 200 nor
	        // 401, it is reported and the method returns true, keeping the stored tokens.
	        Crashes.TrackError(new HttpStatusCodeException(httpResponse.StatusCode));
	        // We want the user to stay logged in not matter what.
	        // If the server responds with an unexpected status code, we just ignore it and use the old token
	        return true;
        }
    }

    /// <summary>
    /// Flurl clients built with this factory get a handler that hands redirect responses back to
    /// the caller instead of following them, so the authentication calls see the backend's own
    /// status and set-cookie headers.
    /// </summary>
    public class NoRedirectHttpClientFactory : DefaultHttpClientFactory
	{
		public override HttpMessageHandler CreateMessageHandler()
			=> new HttpClientHandler { AllowAutoRedirect = false };
	}

	class HttpStatusCodeException : Exception
	{
		public HttpStatusCodeException() {}
		/// <summary>
		/// The message embeds both number and name of the status; for example, 401 yields "...
		/// HttpStatusCode: 401 (Unauthorized)".
		/// </summary>
		public HttpStatusCodeException(HttpStatusCode httpStatusCode) :
			base(string.Format($"AuthenticationService - TryRefreshTokensAsync - HttpStatusCode: {(int)httpStatusCode} ({httpStatusCode})")) {}
	}
}
