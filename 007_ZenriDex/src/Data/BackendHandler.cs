/*
 * Keeps one signed-in WebSocket connection to the backend and routes its replies and broadcasts to
 * the right receivers. StartAsync connects, logs in and sets ConnectedManualResetEvent. Every
 * SendAsync overload first waits in WaitForConnectionAsync for that state, then SendInternalAsync
 * serializes the request and sends it. A request that expects a reply parks a TaskCompletionSource
 * in RequestsMapping under its requestId. HandleTextMessage either completes that source or, for a
 * message with no response id, deserializes a registered broadcast type and passes it to the
 * broadcast handler. BackendConnectionSemaphore serializes start, stop and connection checks
 * around IsRunning, and StopAsync raises Closed so an owner can reconnect.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Nito.AsyncEx;
using ZenriDex.Data.Gateway;
using ZenriDex.Data.Logging;
using ZenriDex.Helper.Extensions;
using ZenriDex.Models.Device;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;
using ZenriDex.PlatformInterfaces;
using Xamarin.Forms;
using Type = System.Type;

namespace ZenriDex.Data
{
    public class BackendHandler : IBackendHandler
    {
        /// <summary>
        /// Set once a login has succeeded and reset by every StopAsync; callers that find the
        /// handler not running wait on it instead of failing.
        /// </summary>
        protected AsyncManualResetEvent ConnectedManualResetEvent = new AsyncManualResetEvent();

        /// <summary>
        /// Single-slot lock held by StartAsync, StopAsync and the IsRunning check in
        /// WaitForConnectionAsync, so none of them sees a connection half opened or half closed.
        /// SemaphoreSlim is not reentrant, so code that holds it must not call a SendAsync
        /// overload.
        /// </summary>
        protected SemaphoreSlim BackendConnectionSemaphore { get; } = new SemaphoreSlim(initialCount: 1, maxCount: 1);
        /// <summary>
        /// Maps a broadcast's header.Info name to the type it is deserialized into; the
        /// case-insensitive comparer lets "AttributeReport" match "attributeReport".
        /// </summary>
        protected IDictionary<string, Type> KnownBroadcasts { get; } = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);

        public BackendHandler(IBackendSettings backendSettings, ITokenProvider tokenProvider, IWebSocketHandler webSocketHandler, IFormatter formatter,
            IBroadcastHandler broadcastHandler, ILogger<BackendHandler> logger)
        {
            this.BackendSettings = backendSettings;
            this.TokenProvider = tokenProvider;
            this.WebSocketHandler = webSocketHandler;
            this.Logger = logger;

            // The socket handler calls this with its connection options; the token is fetched
            // inside the callback at that point, not at construction.
            webSocketHandler.OnClientWebSocketOptionsConfigure = async (options) =>
            {
                options.Cookies = new CookieContainer();
                String token = await this.TokenProvider.GetTokenAsync();
                // Domain and Path both come from the configured cookie URI: Domain is its host and
                // Path is its path and query.
                Cookie cookie = new Cookie
                {
                    Domain = new Uri(this.BackendSettings.AuthenticationSettings.CookiePathToken).Host,
                    Path = new Uri(this.BackendSettings.AuthenticationSettings.CookiePathToken).PathAndQuery,
                    Name = this.BackendSettings.AuthenticationSettings.CookieNameToken,
                    Value = token
                };
                options.Cookies.Add(cookie);

                // Both headers carry the same configured referrer value.
                options.SetRequestHeader("Origin", this.BackendSettings.AuthenticationSettings.Referrer);
                options.SetRequestHeader("Referrer", this.BackendSettings.AuthenticationSettings.Referrer);
            };
            // Incoming frames go to HandleMessage. A closed socket starts StopAsync with the
            // Aborted flag, without awaiting it, so listeners get Closed only if the handler was
            // still marked running.
            webSocketHandler.HandleMessage = HandleMessage;
            webSocketHandler.Closed += delegate (object sender, ClosedEventArgs args) { StopAsync(args.Aborted, default); };

            this.Formatter = formatter;
            this.BroadcastHandler = broadcastHandler;

            // Some names share a type: both gateway names use GatewayBroadcast and both DSK names
            // use ZWaveDskBroadcast. Dictionary.Add throws on a duplicate key, so each name may
            // appear only once, ignoring case.
            KnownBroadcasts.Add("attributeReport", typeof(AttributeBroadCast));
            KnownBroadcasts.Add("deleteDevice", typeof(DeviceRemoveResponse));
            KnownBroadcasts.Add("deviceReport", typeof(AddDeviceBroadcast));
            KnownBroadcasts.Add("newDeviceJoining", typeof(DevicePairingBroadcast));
            KnownBroadcasts.Add("gatewayActivated", typeof(GatewayBroadcast));
            KnownBroadcasts.Add("gatewayDeactivated", typeof(GatewayBroadcast));
            KnownBroadcasts.Add("gatewayInfo", typeof(GatewayInfoResponse));
            KnownBroadcasts.Add("retireReports", typeof(RetireAlertResponse));
            KnownBroadcasts.Add("rules", typeof(GetRulesResponse));
            KnownBroadcasts.Add("rules_deleted", typeof(RuleDeletedBroadcast));
            KnownBroadcasts.Add("userAdd", typeof(UserAddResponse));
            KnownBroadcasts.Add("userInvite", typeof(UserInviteResponse));
            KnownBroadcasts.Add("userRemove", typeof(UserRemoveResponse));
            KnownBroadcasts.Add("zwaveRequestDsk", typeof(ZWaveDskBroadcast));
            KnownBroadcasts.Add("zwaveReportedDsk", typeof(ZWaveDskBroadcast));
            KnownBroadcasts.Add("zwaveRK", typeof(ZWaveRKBroadcast));
            KnownBroadcasts.Add("zwaveRepdK", typeof(ZWaveRepKResponse));
        }

        public event EventHandler<ClosedEventArgs> Closed;

        public bool IsRunning { get; protected set; }

        protected IBackendSettings BackendSettings { get; }
        protected IBroadcastHandler BroadcastHandler { get; }
        protected IFormatter Formatter { get; }
        protected ILogger<BackendHandler> Logger { get; }
        protected ITokenProvider TokenProvider { get; }
        protected IWebSocketHandler WebSocketHandler { get; }

        /// <summary>
        /// Pending replies keyed by requestId. It is null until the first StartAsync and is
        /// replaced with an empty concurrent map on each connect, so entries from an earlier
        /// connection are no longer found and end only through their own cancellation tokens.
        /// </summary>
        protected IDictionary<Guid, BackendRequestQueueItem> RequestsMapping { get; set; }

        /// <summary>
        /// StopAsync is started but not awaited, so Dispose returns before the socket has closed.
        /// </summary>
        public void Dispose()
        {
            this.StopAsync();
        }

        /// <summary>
        /// Sends without awaiting or registering any reply and uses the configured default timeout.
        /// </summary>
        public async Task SendAsync<TRequest>(TRequest request, CancellationToken cancellationToken = default) where TRequest : BackendRequest
        {
            await WaitForConnectionAsync(cancellationToken);
            await this.SendInternalAsync<TRequest>(request, this.BackendSettings.RequestTimeout, cancellationToken);
        }

        public async Task SendAsync<TRequest>(TRequest request, TimeSpan timeout, CancellationToken cancellationToken = default)
            where TRequest : BackendRequest
        {
            await WaitForConnectionAsync(cancellationToken);
            await this.SendInternalAsync<TRequest>(request, timeout, cancellationToken);
        }

        /// <summary>
        /// Waits for a live connection, then awaits the reply matched by requestId, bounded by
        /// BackendSettings.RequestTimeout.
        /// </summary>
        public virtual async Task<TResponse> SendAsync<TRequest, TResponse>(TRequest request, CancellationToken cancellationToken = default)
            where TRequest : BackendRequest where TResponse : BackendResponse
        {
            await WaitForConnectionAsync(cancellationToken);
            return await this.SendInternalAsync<TRequest, TResponse>(request, this.BackendSettings.RequestTimeout, cancellationToken);
        }

        public virtual async Task<TResponse> SendAsync<TRequest, TResponse>(TRequest request, TimeSpan timeout, CancellationToken cancellationToken = default) where TRequest : BackendRequest where TResponse : BackendResponse
        {
            await WaitForConnectionAsync(cancellationToken);
            return await this.SendInternalAsync<TRequest, TResponse>(request, timeout, cancellationToken);
        }

        public async Task StartAsync(CancellationToken cancellationToken = default)
        {
            LoginResponse loginResponse = null;
            this.Logger.LogDebug($"Executing {{{Names.ClassName}}}::{{{Names.FunctionName}}}", nameof(BackendHandler), nameof(StartAsync));
            await this.BackendConnectionSemaphore.WaitAsync(cancellationToken);
            try
            {
                // A second StartAsync on a running handler returns at once. The return still
                // passes through finally but skips setting the event and requesting metadata
                // below.
                if (!this.IsRunning)
                {
                    await this.WebSocketHandler.ConnectAsync(new Uri(this.BackendSettings.WebSocketUrl), cancellationToken);
                    // The fresh map must exist before the login is sent, because the login reply
                    // is matched through it.
                    this.RequestsMapping = new ConcurrentDictionary<Guid, BackendRequestQueueItem>();
                    // The login goes straight to SendInternalAsync. SendAsync would enter
                    // WaitForConnectionAsync, which waits on the semaphore this method holds and
                    // then on an event not yet set, so it could never proceed.
                    loginResponse = await this.SendInternalAsync<LoginRequest, LoginResponse>(new LoginRequest
                    {
                        action = "login",
                        channel = this.BackendSettings.EnvironmentSettings.Channel,
                        agent = $"{Helper.Helper.GetAppInfo()} ({Helper.Helper.GetDeviceInfo()}; {DependencyService.Get<ILocalize>().GetCurrentCultureInfo()})",
                        platform = "fcm",
                        token = App.FCMToken == null ? Plugin.FirebasePushNotification.CrossFirebasePushNotification.Current.Token : App.FCMToken
                    }, this.BackendSettings.RequestTimeout, cancellationToken);
                    this.Logger.LogInformation("Successfully connected to backend");
                    // IsRunning becomes true only after a login reply with status OK; a failed or
                    // timed-out login throws before this line.
                    this.IsRunning = true;
                }
                else
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any failure while connecting or logging in closes the socket and rethrows,
                // leaving IsRunning false so a later StartAsync tries again.
                this.Logger.LogWarning(ex, "An exception occured while trying to connect to backend");
                await this.WebSocketHandler.CloseAsync(cancellationToken);
                throw;
            }
            finally
            {
                this.BackendConnectionSemaphore.Release();
            }

            // Set after the semaphore is released, which wakes callers parked in
            // WaitForConnectionAsync.
            ConnectedManualResetEvent.Set();

            // The login response goes to the gateway service for a metadata request. The handler
            // is already marked running here, so an exception from this call reaches the caller
            // while the connection stays up.
            await DependencyService.Get<GatewayService>().RequestMetadata(loginResponse);
        }

        public Task StopAsync(CancellationToken cancellationToken = default)
        {
            return this.StopAsync(false, cancellationToken);
        }

        // The legacy IWebSocketOperationManager calls, served by this handler's own connection.
        public bool IsOpen => IsRunning;

        /// <summary>
        /// Active exactly while IsRunning is true, Closed otherwise.
        /// </summary>
        public WebSocketStates WebSocketState => IsRunning ? WebSocketStates.Active : WebSocketStates.Closed;

        // The cookie sign-in's token cookie is stored as the token the connection sends, as the web sign-in stores it;
        // an upgrade the backend answers 401 (a rejected token) is an UnauthorizedException, as the login service expects.
        public void Open(string url, List<KeyValuePair<string, string>> headers, Cookie cookie) => Task.Run(async () =>
        {
            // Task.Run runs this on a thread-pool thread while the caller blocks on GetResult,
            // which rethrows the lambda's exception itself rather than wrapped in an
            // AggregateException.
            if (cookie != null)
            {
                await ((ITokenStore)this.TokenProvider).SetTokenAsync(cookie.Value);
            }
            try
            {
                await StartAsync();
            }
            catch (System.Net.WebSockets.WebSocketException ex) when (ex.Message.Contains("'401'"))
            {
                // Only a WebSocketException whose message contains '401' in quotes is mapped;
                // other failures propagate unchanged.
                throw new Exceptions.UnauthorizedException(ex.Message, ex);
            }
        }).GetAwaiter().GetResult();

        public Task<T> SendLoginMessageAsync<T>(WebSocketOperation webSocketOperation) where T : WebSocketResponse => SendMessageAsync<T>(webSocketOperation);

        /// <summary>
        /// Legacy operations carry their timeout in milliseconds, so a Timeout of 5000 waits five
        /// seconds for the reply, which is deserialized into T.
        /// </summary>
        public Task<T> SendMessageAsync<T>(WebSocketOperation webSocketOperation) where T : WebSocketResponse
            => SendAsync<WebSocketMessage, T>(webSocketOperation.Request, TimeSpan.FromMilliseconds(webSocketOperation.Timeout));

        /// <summary>
        /// StopAsync is started without being awaited, so Close returns before the socket is
        /// closed.
        /// </summary>
        public void Close(bool implicitly = false) => StopAsync();

        /// <summary>
        /// Returns true once the ping was handed to the socket; a send failure propagates instead
        /// of yielding false.
        /// </summary>
        public async Task<bool> SendKeepAlive()
        {
            await SendAsync(new KeepAliveRequest { action = "ping" });
            return true;
        }

        protected virtual void HandleMessage(WebSocketReceiveResult webSocketReceiveResult, byte[] data)
        {
            // Only text frames are decoded, as UTF-8; binary frames are logged and dropped.
            if (webSocketReceiveResult.MessageType == WebSocketMessageType.Text)
            {
                String text = Encoding.UTF8.GetString(data);

                HandleTextMessage(text);
            }
            else
            {
                this.Logger.LogInformation("Unsupported WebSocketMessageType {webSocketMessageType}", webSocketReceiveResult.MessageType);
            }
        }

        protected virtual void HandleTextMessage(string message)
        {
            using (this.Logger.BeginScope(new Dictionary<String, Object>
            {
                [Names.Message.Data] = message
            }))
            {
                this.Logger.LogDebug($"Executing {{{Names.ClassName}}}::{{{Names.FunctionName}}}", nameof(BackendHandler), nameof(HandleTextMessage));
                this.Logger.LogInformation(message);
            }

            // The header alone decides the route: a response id means a reply to a pending
            // request, and none means a broadcast.
            MessageHeader header = this.Formatter.ParseHeader(message);

            if (header.ResponseId != null)
            {
                // A response id that is not a GUID cannot match any requestId key, so the message
                // is logged and dropped.
                Guid? guid = Guid.TryParse(header.ResponseId, out Guid r) ? r : (Guid?)null;

                if (!guid.HasValue)
                {
                    this.Logger.LogError($"Unknown {{{Names.Message.Type}}} identifier {{{Names.Message.Identifier}}}", Constants.Message.Response, header.ResponseId);
                    return;
                }

                using (this.Logger.BeginScope(new Dictionary<String, Object>
                {
                    [Names.Message.Data] = message
                }))
                {
                    this.Logger.LogInformation($"{{{Names.Message.Type}}} received {{{Names.Message.Method}}} {{{Names.Message.Identifier}}} ({{{Names.Message.Size}:F1}} kb)", Constants.Message.Response, header.Info, guid.Value, message.SizeInKb());
                }

                // A miss means the id was never registered (fire-and-forget sends), was already
                // answered, or was removed after a timeout or a failed send.
                this.RequestsMapping.TryGetValue(guid.Value, out BackendRequestQueueItem queueItem);

                if (queueItem == null)
                {
                    this.Logger.LogWarning($"Unknown {{{Names.Message.Type}}} identifier {{{Names.Message.Identifier}}}, request might have timed out", Constants.Message.Response, guid.Value);
                    return;
                }

                // Only the exact status "OK" counts as success. The result is the raw JSON text,
                // which SendInternalAsync later deserializes into the caller's response type.
                if (header.Status == "OK")
                {
                    queueItem.Task.TrySetResult(message);
                }
                else
                {
                    // A null error text shows as "[null]" in the exception message and in
                    // Response.
                    string errorMessage = header.Error ?? "[null]";
                    this.Logger.LogError($"{{{Names.Message.Type}}} received {{{Names.Message.Method}}} {{{Names.Message.Identifier}}} ({{{Names.Message.Size}:F1}} kb) failed with status {{{Names.Message.Status}}} ({{{Names.Message.Error}}})", Constants.Message.Response, header.Info, guid.Value, message.SizeInKb(), header.Status, header.Error);

                    // TrySetException does nothing if the caller's cancellation has already
                    // completed the source.
                    queueItem.Task.TrySetException(new OperationFailedApiException($"The request did not succeed and failed with status {header.Status} ({errorMessage})")
                    {
                        Request = queueItem.Request,
                        Status = header.Status,
                        Response = errorMessage
                    });
                }

                // The entry is removed on success and on failure alike, so a second reply with the
                // same id takes the unknown-identifier path.
                this.RequestsMapping.Remove(guid.Value);
            }
            else
            {
                using (this.Logger.BeginScope(new Dictionary<String, Object>
                {
                    [Names.Message.Data] = message
                }))
                {
                    this.Logger.LogInformation($"{{{Names.Message.Type}}} received {{{Names.Message.Method}}} ({{{Names.Message.Size}:F1}} kb)", Constants.Message.Broadcast, header.Info, message.SizeInKb());

                    // Broadcast names not in KnownBroadcasts are logged and ignored.
                    if (this.KnownBroadcasts.TryGetValue(header.Info, out Type broadcastType))
                    {
                        try
                        {
                            // A result that is not an IBroadcast and a formatter exception are
                            // both logged as deserialize failures; neither escapes to the receive
                            // path.
                            if (this.Formatter.Deserialize(broadcastType, message) is IBroadcast broadcast)
                            {
                                // The returned task is not awaited, so the receive path does not
                                // wait for the broadcast handler.
                                this.BroadcastHandler.HandleBroadcastAsync(header.Info, broadcast);
                            }
                            else
                            {
                                this.Logger.LogError($"Couldn't deserialize {{{Names.Message.Type}}} {{{Names.Message.Method}}} into {{{Names.Message.Class}}}", Constants.Message.Broadcast, header.Info, broadcastType.Name);
                            }
                        }
                        catch (Exception ex)
                        {
                            this.Logger.LogError(ex, $"Couldn't deserialize {{{Names.Message.Type}}} {{{Names.Message.Method}}} into {{{Names.Message.Class}}}", Constants.Message.Broadcast, header.Info, broadcastType.Name);
                        }
                    }
                    else
                    {
                        this.Logger.LogError($"Unknown {{{Names.Message.Type}}} method {{{Names.Message.Method}}}", Constants.Message.Broadcast, header.Info);
                    }
                }
            }
        }

        protected virtual async Task<TResponse> SendInternalAsync<TRequest, TResponse>(TRequest request, TimeSpan timeout, CancellationToken cancellationToken = default) where TRequest : BackendRequest where TResponse : BackendResponse
        {
            // The caller's token is replaced by the one CancelAfter returns for the timeout in
            // whole milliseconds; the cast drops fractions, so 2.5 seconds becomes 2500 and 1.9 ms
            // becomes 1.
            cancellationToken = cancellationToken.CancelAfter((int)timeout.TotalMilliseconds);

            TaskCompletionSource<string> taskCompletionSource = new TaskCompletionSource<string>();

            // Cancellation completes the source as canceled, which the await below reports as an
            // OperationCanceledException. Disposing the registration when the using ends keeps a
            // later cancellation from touching the source.
            using (CancellationTokenRegistration cancellationTokenRegistration = cancellationToken.Register(() => { taskCompletionSource.TrySetCanceled(); }))
            {
                BackendRequestQueueItem backendRequestQueueItem = new BackendRequestQueueItem(request, taskCompletionSource, cancellationToken);
                // The entry is registered before sending, so a reply that arrives before SendAsync
                // returns still finds it. A repeated requestId overwrites the earlier pending
                // entry.
                this.RequestsMapping[request.requestId] = backendRequestQueueItem;

                string data = this.Formatter.Serialize(typeof(TRequest), request);

                try
                {
                    await this.WebSocketHandler.SendAsync(data, cancellationToken);
                }
                catch
                {
                    // A failed send leaves no entry behind and rethrows the original exception as
                    // it is.
                    this.RequestsMapping.Remove(request.requestId);
                    throw;
                }

                using (this.Logger.BeginScope(new Dictionary<String, Object>
                {
                    [Names.Message.Data] = data
                }))
                {
                    this.Logger.LogInformation($"{{{Names.Message.Type}}} send {{{Names.Message.Method}}} {{{Names.Message.Identifier}}} ({{{Names.Message.Size}:F1}} kb)", Constants.Message.Request, request.action, request.requestId, data.SizeInKb());
                    this.Logger.LogInformation(data);
                }

                try
                {
                    // The continuation waits for HandleTextMessage to complete the source, then
                    // deserializes the JSON into TResponse. An OperationFailedApiException from a
                    // non-OK reply is excluded by the filters below and reaches the caller
                    // unchanged.
                    return await taskCompletionSource.Task.ContinueWithAndPreserveState<string, Task<TResponse>>(async (task) => (TResponse)this.Formatter.Deserialize(typeof(TResponse), await task),
                        cancellationToken, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default).Unwrap();
                }
                catch (OperationCanceledException oce)
                {
                    // On a timeout or caller cancellation the entry is removed, so a late reply is
                    // logged as unknown, and the caller gets a RequestTimeoutApiException.
                    this.RequestsMapping.Remove(request.requestId);
                    this.Logger.LogWarning($"{{{Names.Message.Type}}} {{{Names.Message.Method}}} {{{Names.Message.Identifier}}} ({{{Names.Message.Size}:F1}} kb) timed out", Constants.Message.Request, request.action, request.requestId, data.SizeInKb());
                    throw new RequestTimeoutApiException("Request timed out", oce);
                }
                catch (Exception ex) when (!(ex is OperationFailedApiException))
                {
                    // Any other failure, such as a deserialize error, becomes a
                    // RequestFailedApiException.
                    this.RequestsMapping.Remove(request.requestId);
                    this.Logger.LogWarning($"{{{Names.Message.Type}}} {{{Names.Message.Method}}} {{{Names.Message.Identifier}}} ({{{Names.Message.Size}:F1}} kb) failed", Constants.Message.Request, request.action, request.requestId, data.SizeInKb());
                    throw new RequestFailedApiException($"Couldn't send message", ex);
                }
            }
        }

        protected virtual async Task SendInternalAsync<TRequest>(TRequest request, TimeSpan timeout, CancellationToken cancellationToken = default)
            where TRequest : BackendRequest
        {
            // Nothing is put in RequestsMapping here, so the token only bounds the socket send
            // itself.
            cancellationToken = cancellationToken.CancelAfter((int)timeout.TotalMilliseconds);

            string data = Formatter.Serialize(typeof(TRequest), request);
            await WebSocketHandler.SendAsync(data, cancellationToken);
            using (this.Logger.BeginScope(new Dictionary<String, Object>
            {
                [Names.Message.Data] = data
            }))
            {
                this.Logger.LogInformation($"{{{Names.Message.Type}}} send {{{Names.Message.Method}}} {{{Names.Message.Identifier}}} ({{{Names.Message.Size}:F1}} kb)", Constants.Message.Request, request.action, request.requestId, data.SizeInKb());
            }
        }

        /// <summary>
        /// Clears IsRunning under the semaphore before closing the socket, so
        /// WaitForConnectionAsync callers arriving afterwards wait on the event instead of sending.
        /// </summary>
        protected async Task StopAsync(bool aborted, CancellationToken cancellationToken = default)
        {
            this.Logger.LogDebug($"Executing {{{Names.ClassName}}}::{{{Names.FunctionName}}} (aborted: {{{aborted}}})", nameof(BackendHandler), nameof(StopAsync), aborted);
            await BackendConnectionSemaphore.WaitAsync(cancellationToken);
            try
            {
                if (IsRunning)
                {
                    IsRunning = false;
                    await this.WebSocketHandler.CloseAsync(cancellationToken);

                    // Closed fires only on the change from running to stopped and carries the
                    // aborted flag; a second StopAsync raises nothing.
                    Closed?.Invoke(this, new ClosedEventArgs
                    {
                        Aborted = aborted
                    });
                    this.Logger.LogInformation("Closed connection to backend");
                }
                // The reset also happens when the handler was already stopped, so later sends wait
                // for the next successful StartAsync.
                ConnectedManualResetEvent.Reset();
            }
            catch (Exception ex)
            {
                this.Logger.LogWarning(ex, "An exception occured while trying to disconnect from backend");
                throw;
            }
            finally
            {
                this.BackendConnectionSemaphore.Release();
            }
        }

        protected async Task WaitForConnectionAsync(CancellationToken cancellationToken)
        {
            this.Logger.LogDebug($"Executing {{{Names.ClassName}}}::{{{Names.FunctionName}}}", nameof(BackendHandler), nameof(WaitForConnectionAsync));
            await BackendConnectionSemaphore.WaitAsync(cancellationToken);
            try
            {
                // The check is made under the semaphore so it cannot fall in the middle of a start
                // or stop.
                if (IsRunning)
                {
                    return;
                }
            }
            finally
            {
                this.BackendConnectionSemaphore.Release();
            }

            // The wait happens outside the semaphore so StartAsync can take it and set the event.
            // This method never starts a connection itself, so with no start it waits until the
            // token is cancelled.
            await ConnectedManualResetEvent.WaitAsync(cancellationToken);
        }
    }
}
