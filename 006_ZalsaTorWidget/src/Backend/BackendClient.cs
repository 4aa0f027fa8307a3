/*
 * Talks to a backend in two ways. An HTTP GET trades a refresh-token cookie for new access and
 * refresh tokens, which are read from the Set-Cookie headers. A WebSocket exchange logs in to a
 * channel and then sends one gateway request. The static refresh returns its result as a tuple
 * with a WidgetStatus, while each gateway call builds JSON text from a request object and hands it
 * to RunWebSocketRequestAsync, which reports through the onError or onSuccess callbacks. WebSocket
 * exchanges on one client instance run one at a time under a lock, each on its own socket.
 */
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
using Microsoft.Net.Http.Headers;
using ZalsaTor.Widget.Backend.Requests;
using SuperSocket.ClientEngine;
using WebSocket4Net;

namespace ZalsaTor.Widget.Backend
{
    public class BackendClient
    {
        /// <summary>
        /// Sends the stored refresh token as a cookie and, on 200, returns both new token values
        /// with success; 401 maps to not_logged_in, any other status to unknown_error, and any
        /// thrown exception to connection_error.
        /// </summary>
        public static async Task<(string accessToken, string refreshToken, WidgetStatus status)> RefreshTokensWithRefreshTokenAsync(Configuration configuration)
        {
            Console.WriteLine("RefreshTokensWithRefreshTokenAsync");

            try
            {
                HttpResponseMessage response;
                using (var flurlClient = new FlurlClient())
                {
                    // Redirects are turned off and every status is allowed, so a 3xx or 401
                    // reaches the status checks below instead of being followed or thrown; the
                    // cookie's Domain is the host of RefreshTokenCookiePath and its Path is that
                    // URI's path plus query.
                    response = await flurlClient
                        .Configure(settings => { settings.HttpClientFactory = new NoRedirectHttpClientFactory(); })
                        .Request(configuration.RefreshTokenUrl)
                        .AllowAnyHttpStatus()
                        .WithHeader("Origin", configuration.Referrer)
                        .WithHeader("Referrer", configuration.Referrer)
                        .WithCookie(new Cookie
                        {
                            Domain = new Uri(configuration.RefreshTokenCookiePath).Host,
                            Path = new Uri(configuration.RefreshTokenCookiePath).PathAndQuery,
                            Name = configuration.RefreshTokenCookieName,
                            Value = configuration.RefreshToken
                        })
                        .GetAsync();
                }

                if (response.StatusCode == HttpStatusCode.OK)
                {
                    response.Headers.TryGetValues("set-cookie", out var values);
                    // Each Set-Cookie header has " version=1;" removed, matched
                    // case-insensitively, before it is parsed.
                    var regex = new Regex(" version=1;", RegexOptions.IgnoreCase);
                    // With no Set-Cookie headers this yields an empty dictionary; two cookies with
                    // the same name make ToDictionary throw, which the catch turns into
                    // connection_error.
                    var cookies = SetCookieHeaderValue.ParseList((values ?? Enumerable.Empty<string>()).Select(x => regex.Replace(x, string.Empty)).ToList())
                        .ToDictionary(x => x.Name.Value, x => x);

                    // A 200 that lacks either cookie is treated as a failure, not a partial
                    // success.
                    if (!cookies.ContainsKey(configuration.AccessTokenCookieName) ||
                        !cookies.ContainsKey(configuration.RefreshTokenCookieName))
                        return (null, null, WidgetStatus.unknown_error);

                    var accessTokenCookie = cookies[configuration.AccessTokenCookieName];
                    var refreshTokenCookie = cookies[configuration.RefreshTokenCookieName];

                    // Value is a StringSegment, so the second Value gives the plain string.
                    return (accessTokenCookie.Value.Value, refreshTokenCookie.Value.Value, WidgetStatus.success);
                }
                else if (response.StatusCode == HttpStatusCode.Unauthorized)
                    return (null, null, WidgetStatus.not_logged_in);
                else
                    return (null, null, WidgetStatus.unknown_error);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return (null, null, WidgetStatus.connection_error);
            }
        }

        /// <summary>
        /// Sends a "gatewayInfo" request for one gateway over a fresh socket; the returned task
        /// ends once the exchange succeeds, fails or times out.
        /// </summary>
        public Task GetGatewayInfoAsync(Configuration configuration, string gatewayId, Action<WidgetStatus> onError, Action<string, string> onSuccess)
        {
            var request = new GatewayInfoRequest(gatewayId);

            // Only exceptions thrown while building the message or starting the task land here;
            // failures inside the exchange reach onError from the background task.
            try
            {
                return RunWebSocketRequestAsync(configuration, request.RequestId, $"{{\"action\": \"{request.Action}\", \"gatewayId\": \"{request.GatewayId}\", \"requestId\": \"{request.RequestId}\"}}", onError, onSuccess);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                onError(WidgetStatus.unknown_error);
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Sends a setMode action; for mode "eco" the params part of the message reads {"mode":
        /// "eco"}.
        /// </summary>
        public Task SetModeAsync(Configuration configuration, string gatewayId, string smartMode, Action<WidgetStatus> onError, Action<string, string> onSuccess)
        {
            var request = new SetModeRequest(gatewayId, smartMode);

            try
            {
                return RunWebSocketRequestAsync(configuration, request.RequestId, $"{{\"action\": \"{request.Action}\", \"gatewayId\": \"{request.GatewayId}\", \"module\": \"{request.Module}\", \"function\": \"{request.Function}\", \"params\": {{ \"mode\": \"{request.Parameters.SmartMode}\" }}, \"requestId\": \"{request.RequestId}\"}}", onError, onSuccess);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                onError(WidgetStatus.unknown_error);
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Runs one request on a background task: open the socket, send the login message, wait for
        /// its reply, send the request, then wait for the matching reply or 15 seconds. The outcome
        /// goes to onSuccess(request text, reply text) or onError.
        /// </summary>
        protected Task RunWebSocketRequestAsync(Configuration configuration, string requestId, string request, Action<WidgetStatus> onError, Action<string, string> onSuccess)
        {
            return Task.Run(() =>
            {
                try
                {
                    // The lock is per instance, so requests through one client queue behind each
                    // other, and each holds the lock until its socket is closed.
                    lock (websocketLock)
                    {
                        // Without a socket URL, a channel and an access token, no connection is
                        // tried and the caller gets not_logged_in.
                        if (string.IsNullOrEmpty(configuration.WebSocketUrl) || string.IsNullOrEmpty(configuration.Channel) || configuration.AccessToken == null)
                        {
                            onError.Invoke(WidgetStatus.not_logged_in);
                            return;
                        }

                        // The access token is passed as a cookie named by AccessTokenCookieName on
                        // the connect request.
                        using (var webSocket = new WebSocket(configuration.WebSocketUrl, string.Empty, new List<KeyValuePair<string, string>>
                        {
                            new KeyValuePair<string, string>(configuration.AccessTokenCookieName, configuration.AccessToken)
                        }))
                        {
                            // Starts at zero, so Wait blocks until a handler releases it to signal
                            // that the exchange has ended.
                            using (var semaphoreSlim = new SemaphoreSlim(0))
                            {
                                var loginRequest = new LoginRequest
                                {
                                    Channel = configuration.Channel
                                };
                                // Replies are routed in two phases: until the login reply arrives
                                // only it is looked for, and after that only the reply to
                                // requestId.
                                var waitingForLoginResponse = true;

                                void OnReceived(object o, MessageReceivedEventArgs eventArgs)
                                {
                                    Console.WriteLine("OnReceived");

                                    try
                                    {
                                        string responseId = null;

                                        // Finds a quoted responseId value made of letters, digits
                                        // and + - , . characters, which covers GUID request ids
                                        // such as "3f2a…-…" with their hyphens.
                                        var responseIdMatch = Regex.Match(eventArgs.Message,
                                            "(?:\\\"|\\')responseId(?:\\\"|\\')[\\s]*:[\\s]*(?:\\\"|\\')([0-9a-zA-Z\\+\\-\\,\\.]*)(?:\\\"|\\')");

                                        if (responseIdMatch.Success)
                                        {
                                            // The last group is the captured value, not the whole
                                            // match.
                                            responseId = responseIdMatch.Groups.Cast<Group>().Last().Value;
                                        }

                                        if (waitingForLoginResponse)
                                        {
                                            if (responseId != null && loginRequest.RequestId == responseId)
                                            {
                                                waitingForLoginResponse = false;

                                                // Takes the last quoted "status" value in the login
                                                // reply; if there is none, Last throws and the catch
                                                // reports unknown_error.
                                                var resultStatusValue =
                                                    Regex.Matches(eventArgs.Message,
                                                            "(?:\\\"|\\')status(?:\\\"|\\')[\\s]*:[\\s]*(?:\\\"|\\')([0-9a-zA-Z\\+\\-\\,\\.]*)(?:\\\"|\\')")
                                                        .Cast<Match>().Last().Groups.Cast<Group>().Last().Value;

                                                if (resultStatusValue.ToUpper() != "OK")
                                                {
                                                    Console.WriteLine("!OK");
                                                    onError(WidgetStatus.unknown_error);
                                                    semaphoreSlim.Release();
                                                    return;
                                                }

                                                // The gateway request is sent only after a login
                                                // reply whose status is "OK" in any letter case.
                                                webSocket.Send(request);
                                                Console.WriteLine("Send");
                                            }
                                        }
                                        else if (responseId != null && requestId == responseId)
                                        {
                                            // Replies with another responseId, or none, are
                                            // ignored, so the wait goes on until the matching one
                                            // or the timeout.
                                            onSuccess(request, eventArgs.Message);
                                            semaphoreSlim.Release();
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        Console.WriteLine(e);
                                        onError(WidgetStatus.unknown_error);
                                        semaphoreSlim.Release();
                                    }
                                }

                                void OnOpened(object sender, EventArgs args)
                                {
                                    Console.WriteLine("OnOpened");

                                    try
                                    {
                                        // Login goes out as soon as the socket opens; its
                                        // RequestId is what the first phase of OnReceived waits
                                        // for.
                                        webSocket.Send(
                                            $"{{\"action\": \"{loginRequest.Action}\", \"channel\": \"{loginRequest.Channel}\", \"requestId\": \"{loginRequest.RequestId}\"}}");
                                    }
                                    catch (Exception e)
                                    {
                                        Console.WriteLine(e);
                                        onError(WidgetStatus.unknown_error);
                                        semaphoreSlim.Release();
                                    }

                                    Console.WriteLine("OnAfterOpened");
                                }

                                void OnError(object sender, ErrorEventArgs args)
                                {
                                    Console.WriteLine("OnError");
                                    Console.WriteLine(args.Exception);

                                    // Any socket error ends the wait at once with unknown_error.
                                    onError(WidgetStatus.unknown_error);
                                    semaphoreSlim.Release();
                                }

                                webSocket.MessageReceived += OnReceived;
                                webSocket.Opened += OnOpened;
                                webSocket.Error += OnError;

                                // Open returns without waiting; the handlers drive the rest of the
                                // exchange.
                                webSocket.Open();
                                Console.WriteLine("Opened");

                                // Returns false if no handler released within 15000 ms, which is
                                // then reported as connection_error.
                                var signalled = semaphoreSlim.Wait(15000);

                                // OnReceived stays hooked until the socket is disposed: the library reads its handler
                                // without a lock, so unhooking it while a later push comes in throws on the socket's thread.
                                webSocket.Opened -= OnOpened;
                                webSocket.Error -= OnError;

                                if (!signalled)
                                    onError(WidgetStatus.connection_error);

                                webSocket.Close();
                                Console.WriteLine("After Close");
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    onError(WidgetStatus.unknown_error);
                }
            });
        }

        /// <summary>
        /// One lock per client instance; separate BackendClient objects do not block each other.
        /// </summary>
        private readonly object websocketLock = new object();
    }
}
