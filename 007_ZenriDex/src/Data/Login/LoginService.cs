/*
 * Signs the user in over the shared application websocket and keeps the resulting session data in
 * app state and local storage. Authenticate sends a login message with the push token and loops
 * until it succeeds or gives up. Timeouts, unauthorized replies and other failures are retried up
 * to the configured count. A WebSocketException ends the loop at once as a LoginException. On an
 * unauthorized reply, RefreshTokenIfPossible trades the stored refresh cookie for new cookies over
 * HTTP, and the OAuth cookie is read again for the next attempt.
 */
using ZenriDex.Data.Common;
using ZenriDex.Data.Configuration;
using ZenriDex.Data.Gateway;
using ZenriDex.Data.MetaTables;
using ZenriDex.Data.Exceptions;
using ZenriDex.Helper;
using ZenriDex.PlatformInterfaces;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;
using PCLAppConfig;
using Plugin.FirebasePushNotification;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Xamarin.Forms;
using System.Linq;

[assembly: Xamarin.Forms.Dependency(typeof(ZenriDex.Data.Login.LoginService))]
namespace ZenriDex.Data.Login
{
    /// <summary>
    /// The assembly attribute above registers this class with Xamarin's DependencyService, so
    /// callers obtain it through DependencyService.Get.
    /// </summary>
    public class LoginService : BaseService, ILoginService
    {
        private ILogger logger;
        private ISimpleStorage localStorage;
        private IGatewayService gatewayService;
        private IMetaTablesService metaTablesService;
        private IConfigurationService configurationService;
        /// <summary>
        /// Number of times websocket connection should try before displaying error and redirection.
        /// </summary>
         private int authenticateTotalRetries;
        /// <summary>
        /// Every collaborator is resolved when the service is constructed, so the platform
        /// implementations must already be registered. Convert.ToInt32 turns a missing
        /// reconnect_retry_count setting into 0 and throws FormatException on non-numeric text.
        /// </summary>
        public LoginService()
        {
            logger = DependencyService.Get<ILogManager>().GetLog("/Users/developer/Documents/Development/DALROFEN/zenridex/ZalsaTor/Data/Login/LoginService.cs");
            localStorage = DependencyService.Get<ISimpleStorage>();
            gatewayService = DependencyService.Get<IGatewayService>();
            metaTablesService = DependencyService.Get<IMetaTablesService>();
            configurationService = DependencyService.Get<IConfigurationService>();
            authenticateTotalRetries = Convert.ToInt32(ConfigurationManager.AppSettings["reconnect_retry_count"]);
        }
        public async Task<LoginResponse> Authenticate(Cookie cookie)
        {
            LoginResponse loginResponse;

            // The push token is App.FCMToken, falling back to the Firebase plugin's current token
            // only when App.FCMToken is null.
            LoginRequest loginRequest = new LoginRequest
            {
                action = "login",
                agent = DependencyService.Get<IPlatformInfo>().GetUserAgent(),
                channel = ConfigurationManager.AppSettings["channel_name"],
                token = App.FCMToken == null ? CrossFirebasePushNotification.Current.Token : App.FCMToken,
                platform = "fcm"
            };

            // The count is shared by every retrying catch and checked against
            // GetReconnectRetryCount. Example: with a limit of 3, the first two failures each wait
            // and retry, and the third makes the count 3 and is rethrown.
            int reconnectRetryCount = 0;
            logger.Info("Login Token: " + loginRequest.token, LogsToWrite.DataLogs, "Authenticate");
            // The operation is built once outside the loop, so every retry resends the same
            // request with the login_service_timeout_in_ms timeout.
            WebSocketOperation webSocketOperation = new WebSocketOperation(loginRequest, Convert.ToInt32(ConfigurationManager.AppSettings["login_service_timeout_in_ms"]));
            while (true)
            {
                var headers = new List<KeyValuePair<string, string>>();
                try
                {
                    // The socket is opened only when it is neither active nor connecting, so an
                    // existing or in-progress connection is reused rather than opened twice.
                    if (App.WebsocketManager.WebSocketState != WebSocketStates.Active && App.WebsocketManager.WebSocketState != WebSocketStates.Connecting)
                    {
                        App.WebsocketManager.Open(configurationService.GetCurrentEnvironmentGlientWSURL(), headers, cookie);
                    }
                    logger.Info("Login: " + configurationService.GetCurrentEnvironmentGlientWSURL(), LogsToWrite.DataLogs, "Authenticate");
                    loginResponse = await App.WebsocketManager.SendLoginMessageAsync<LoginResponse>(webSocketOperation);

                    ((App)Application.Current).State.GetLoginResponse = loginResponse;
                    // The response is stored in app state first, so GetLoginResponse returns it. A
                    // null data, channelInfo or user here throws and is handled by the general
                    // catch as a retryable failure.
                    localStorage.Put<bool>("isSeperateAlert", loginResponse.data.channelInfo.separateAlerts);
                    localStorage.Put<string>("EmailProperty", loginResponse.data.user.email);
                    localStorage.Put<string>("sub", loginResponse.data.user.sub);
                    await metaTablesService.GetMetadataTablesIfRequired(loginResponse);
                    // Gateways are optional in the response. GetCurrentGateway runs synchronously,
                    // but GetGatewaysAsync is started on the thread pool and not awaited, so
                    // Authenticate can return before it finishes.
                    if (loginResponse.data.gateways is object)
                    {
                        gatewayService.GetCurrentGateway(loginResponse.data.gateways.ToList());
                        Task.Run(() => gatewayService.GetGatewaysAsync(loginResponse.data.gateways.ToList()));
                    }
                    return loginResponse;
                }
                catch (WebSocketException ex)
                {
                    // A WebSocketException is not retried; it is wrapped in a LoginException that
                    // carries the ErrorResponse from ex.Error.
                    reconnectRetryCount++;
                    App.WebsocketManager.Close(false);
                    logger.Error("Exception in " + this.ToString() + ": " + ex.Message, LogsToWrite.DataLogs, "Authenticate");
                    throw new LoginException(ex.Message, ex, ex.Error);
                }
                catch (TimeoutException ex)
                {
                    reconnectRetryCount++;
                    App.WebsocketManager.Close(false);
                    logger.Error("Timeout Exception in " + this.ToString() + ": " + ex.Message, LogsToWrite.DataLogs, "Authenticate");

                    // Below the limit, the loop waits GetReconnectDelayInterval milliseconds and
                    // tries again.
                    if (reconnectRetryCount >= configurationService.GetReconnectRetryCount())
                    {
                        logger.Info("Retry count: " + reconnectRetryCount + " has increased than configured value: " + configurationService.GetReconnectRetryCount()
                                    + ", going to open login screen.", LogsToWrite.WebSocketConnection, "Authenticate");
                        throw ex;
                    }

                    await Task.Delay(TimeSpan.FromMilliseconds(configurationService.GetReconnectDelayInterval()));
                }
                catch (UnauthorizedException)
                {
                    // Before retrying an unauthorized reply, the code attempts a cookie refresh
                    // and reloads the OAuth cookie, so the next Open uses whatever cookie the
                    // refresh left in the cookie manager.
                    logger.Warn("Could not establish a connection because of connection unauthorized.", LogsToWrite.WebSocketConnection, "Authenticate");
                    reconnectRetryCount++;
                    App.WebsocketManager.Close(false);
                    if (reconnectRetryCount >= configurationService.GetReconnectRetryCount())
                    {
                        logger.Info("Retry count: " + reconnectRetryCount + " has increased than configured value: " + configurationService.GetReconnectRetryCount()
                                    + ", going to open login screen.", LogsToWrite.WebSocketConnection, "Authenticate");
                        throw;
                    }
                    await Task.Delay(TimeSpan.FromMilliseconds(configurationService.GetReconnectDelayInterval()));
                    //Refresh the cookie and try connecting again
                    RefreshTokenIfPossible();
                    cookie = DependencyService.Get<ICookieManager>().GetCookie(configurationService.GetOAuthCookiePath(),
                                                                               configurationService.GetOAuthCookieName());
                }
                catch (Exception ex)
                {
                    // Any other failure, including errors while storing the response or loading
                    // metadata, follows the same count and delay as a timeout.
                    reconnectRetryCount++;
                    App.WebsocketManager.Close(false);
                    logger.Error("Exception in " + this.ToString() + ": " + ex.Message, LogsToWrite.DataLogs, "Authenticate");
                    if (reconnectRetryCount >= configurationService.GetReconnectRetryCount())
                    {
                        logger.Info("Retry count: " + reconnectRetryCount + " has increased than configured value: " + configurationService.GetReconnectRetryCount()
                                    + ", going to open login screen.", LogsToWrite.WebSocketConnection, "Authenticate");
                        throw ex;
                    }

                    await Task.Delay(TimeSpan.FromMilliseconds(configurationService.GetReconnectDelayInterval()));
                }
            }
        }

        /// <summary>
        /// The method blocks until the HTTP exchange completes. Failures while sending are logged,
        /// not thrown.
        /// </summary>
        public void RefreshTokenIfPossible()
        {

            ICookieManager cookieManager = DependencyService.Get<ICookieManager>();
            IConfigurationService configurationService = DependencyService.Get<ZenriDex.Data.Configuration.IConfigurationService>();
            logger.Debug("Trying to refresh cookie on URL: " + configurationService.GetCurrentEnvironmentOAuthSourceURL(), LogsToWrite.WebViewLogs, "RefreshTokenIfPossible");

            Cookie refreshCookie = cookieManager.GetCookie(configurationService.GetRefreshCookiePath(),
                                                                      configurationService.GetRefreshCookieName());
            if (refreshCookie is object)
            {
                logger.Debug("Refresh Cookie: " + refreshCookie.Name, LogsToWrite.WebViewLogs, "RefreshTokenIfPossible");
                // The refresh cookie's configured path is parsed as the URI the cookie is filed
                // under. If that path isn't absolute, the URI stays null and the Add below throws
                // into the catch.
                Uri.TryCreate(configurationService.GetRefreshCookiePath(), UriKind.Absolute, out var refreshCookieUri);
                HttpWebRequest req = WebRequest.CreateHttp(configurationService.GetCurrentEnvironmentOAuthSourceURL());
                req.CookieContainer = new CookieContainer();
                req.Headers["Origin"] = configurationService.GetCurrentEnvironmentOAuthReferrerURL();
                req.Referer = configurationService.GetCurrentEnvironmentOAuthReferrerURL();
                // Path is cleared so the container assigns the cookie's path from refreshCookieUri
                // when it is added.
                refreshCookie.Path = null;
                HttpWebResponse response = null;

                try
                {
                    req.CookieContainer.Add(refreshCookieUri, refreshCookie);
                    // Any send failure lands in the catch, which leaves response null, so neither
                    // status branch below runs.
                    response = (HttpWebResponse)req.GetResponseAsync().Result;
                    PrintCookies(response.Cookies);

                }
                catch (Exception ex)
                {
                    response = null;
                    logger.Error("Could not refresh token in background, Exception: " + ex, LogsToWrite.WebViewLogs, "RefreshTokenIfPossible");
                }
                    // On 200, the new cookies come from parsing the raw set-cookie header, not
                    // from response.Cookies, and are saved under the response URI.
                    if (response is object && response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    logger.Info("HTTP Response Status Code: " + response.StatusCode, LogsToWrite.DataLogs, "RefreshTokenIfPossible");
                    CookieCollection cookieCollection = Helper.Helper.ParseCookies(response.Headers["set-cookie"]);
                    PrintCookies(cookieCollection);
                    cookieManager.AddCookies(response.ResponseUri, cookieCollection);
                }
                else if (response is object && response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    logger.Info("HTTP Response Status Code: " + response.StatusCode, LogsToWrite.DataLogs, "RefreshTokenIfPossible");
                }
                response?.Dispose();

            }
            else
            {
                logger.Info("Refresh cookie is null so can not refresh glient cookie.", LogsToWrite.WebViewLogs, "RefreshTokenIfPossible");
            }
        }

        /// <summary>
        /// Only cookie names are logged.
        /// </summary>
        private void PrintCookies(CookieCollection cookies)
        {
            foreach (Cookie ck in cookies)
            {
                logger.Debug("Recieved cookie: " + ck.Name, LogsToWrite.WebViewLogs, "PrintCookies");
            }
        }

        /// <summary>
        /// Close the websocket connection used for login
        /// </summary>
        public async void Logout()
        {
            // This is the same Close(false) call that Authenticate makes before each retry.
            App.WebsocketManager.Close(false);
        }

        /// <summary>
        /// The method returns the response Authenticate last stored in app state without sending
        /// any request.
        /// </summary>
        public LoginResponse GetLoginResponse()
        {
            return ((App)Application.Current).State.GetLoginResponse;

        }
    }
}
