/*
 * Base class for a websocket transport that turns the asynchronous socket into request and reply
 * calls. Subclasses supply the raw socket operations, and the open, error, close and message
 * handlers are public methods here. Pending operations are kept in two dictionaries, one keyed by
 * request id and one by action name. OnServiceMessage uses them to hand each reply to its waiting
 * sender through the operation's AutoResetEvent. Open must succeed first, and the login goes
 * through SendLoginMessageAsync, which then sends any messages queued while the socket was not
 * active. When the connection drops without an explicit Close, it is reopened and the stored login
 * is resent in the background.
 */
using ZenriDex.Views.OAuth;
using ZenriDex.ViewModels;
using ZenriDex.Views;
using Xamarin.Forms;
using ZenriDex.Helper;
using ZenriDex.PlatformInterfaces;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using ZenriDex.Data.Configuration;
using ZenriDex.Data.Login;
using ZenriDex.Manager;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;
using ZenriDex.Data.Filters;
using PCLAppConfig;
using System.Linq;
using ZenriDex.State;
using ZenriDex.BroadCasts;

namespace ZenriDex.Data
{
	public abstract class WebSocketOperationManager : ZenriDex.Data.IWebSocketOperationManager
	{
		const string _openConnectionTimeoutExceptionMessage = "Open Connection timed out";

		readonly ILogger logger;
		readonly IServiceFormatter serviceFormatter;
		readonly IConfigurationService configurationService;
		string url;
		Cookie cookie;
		List<KeyValuePair<string, string>> headers;
		/// <summary>
		/// The last login operation, kept so a dropped connection can reopen and log in again with
		/// the same request.
		/// </summary>
		WebSocketOperation loginMessage;
        /// <summary>
        /// Set by OnServiceError and read by Open after its wait; Open clears it first so a stale
        /// error cannot fail a new attempt.
        /// </summary>
        Exception exception;
		/// <summary>
		/// Signalled when the socket opens or reports an error; Open blocks on it.
		/// </summary>
		AutoResetEvent openAutoResetEvent;
		protected bool isLoginCommandSentSuccessfully;
		/// <summary>
		/// Becomes true only after Open completes; Connection_OnClosed reconnects only when this is
		/// set and no explicit Close is pending.
		/// </summary>
		bool isConnectionOpened;
		/// <summary>
		/// Caches the close status, in order to ignore closing-connection from the back-end.
		/// </summary>
		bool isClosingConnection;

		/// <summary>
		/// Serialized messages sent while the socket was not Active; SendLoginMessageAsync sends
		/// them in order after a successful login.
		/// </summary>
		Queue<String> queuedMessages;
		readonly BroadcastMessageManager broadcastMessageManager;

		public abstract bool IsOpen { get; }

		public abstract void OpenWebSocket(string url, List<KeyValuePair<string, string>> headers, Cookie cookie);
        public abstract void ThrowErrorIfNotOpened(Exception exception);
		public abstract void SendMessageToServer(string message);
		public abstract void SendKeepAliveToServer(string message);
		public abstract void CloseConnection();
		public abstract void DisposeConnection();
		public abstract WebSocketStates WebSocketState { get; }

		/// <summary>
		/// Pending operations by request id; OnServiceMessage checks here first, using the reply's
		/// responseId.
		/// </summary>
		readonly IDictionary<string, WebSocketOperation> webSocketOperations;
		/// <summary>
		/// Fallback lookup by action name for replies without a matching responseId. Only the first
		/// pending operation for each action is stored, so a second request with the same action
		/// that is pending at the same time can be matched only by id.
		/// </summary>
		readonly IDictionary<string, WebSocketOperation> webSocketOperationsActionKey;


		public WebSocketOperationManager()
		{
			logger = DependencyService.Get<ILogManager>().GetLog();
			serviceFormatter = DependencyService.Get<IServiceFormatter>();
			configurationService = DependencyService.Get<IConfigurationService>();

			queuedMessages = new Queue<String>();

			openAutoResetEvent = new AutoResetEvent(false);

			broadcastMessageManager = new BroadcastMessageManager();

			webSocketOperations = new Dictionary<string, WebSocketOperation>();

			webSocketOperationsActionKey = new Dictionary<string, WebSocketOperation>();
		}

		/// <summary>
		/// Blocks the calling thread until the socket opens, reports an error or the configured
		/// open timeout passes.
		/// </summary>
		public void Open(String url, List<KeyValuePair<string, string>> headers, Cookie cookie)
		{
			this.url = url;
			this.cookie = cookie;
			this.headers = headers;
			exception = null;
			isConnectionOpened = false;
			isClosingConnection = false;
			isLoginCommandSentSuccessfully = false;
			logger.Info("OPEN_CONNECTION: " + url, LogsToWrite.WebSocketConnection);
			logger.Info("OPEN_CONNECTION_COOKIE:" + cookie?.Name, LogsToWrite.WebSocketConnection);
			// Clears any earlier signal, so only an open or an error from this attempt ends the
			// wait.
			openAutoResetEvent.Reset();
			OpenWebSocket(url, headers, cookie);
			//Wait until a response is returned and AutoResetEvent is set or timeout
			openAutoResetEvent.WaitOne(Convert.ToInt32(ConfigurationManager.AppSettings["websocket_open_conn_timeout"]));
			// If the timeout setting is missing, Convert.ToInt32 returns 0 and the wait ends at
			// once. The wait's result is ignored: a stored error takes precedence, otherwise a
			// timeout exception is offered, and the subclass decides whether to throw either.
			if (exception != null)
			{
				ThrowErrorIfNotOpened(exception);
			}
			else 
			{
				ThrowErrorIfNotOpened(new TimeoutException(_openConnectionTimeoutExceptionMessage));
			}
			// Reached only if ThrowErrorIfNotOpened did not throw.
			isConnectionOpened = true;
			// The timer repeats while its callback returns true, so pinging stops after the first
			// tick that sees a state other than Connecting, Active or Open.
			Xamarin.Forms.Device.StartTimer(TimeSpan.FromSeconds(configurationService.GetPingInterval()), () =>
					{
						SendKeepAlive();
						return (WebSocketState == WebSocketStates.Connecting || WebSocketState == WebSocketStates.Active || WebSocketState == WebSocketStates.Open);
					}
					);
		}

		/// <summary>
		/// Sends the login at once even when the socket is not Active, because queued messages are
		/// released only after this reply. If the send or the reply fails, the exception propagates
		/// and the queue stays untouched.
		/// </summary>
		public async Task<T> SendLoginMessageAsync<T>(WebSocketOperation webSocketOperation)
				where T : WebSocketResponse
		{
			loginMessage = webSocketOperation;
			T response = await this.SendMessageAsync<T>(webSocketOperation, false);

			//Confirm that login command was success and send queued messages.
			isLoginCommandSentSuccessfully = true;

			// Queued messages go straight to the socket; their operations were registered when
			// they were queued, so replies still reach them.
			while (queuedMessages.Count > 0)
			{
				string message = queuedMessages.Dequeue();
				SendMessageToServer(message);
			}
			return response;
		}

		/// <summary>
		/// Public sends are queued while the socket is not Active.
		/// </summary>
		public async Task<T> SendMessageAsync<T>(WebSocketOperation webSocketOperation)
				where T : WebSocketResponse
		{
			return await this.SendMessageAsync<T>(webSocketOperation, true);
		}

		/// <summary>
		/// Registers the operation, sends or queues it, then waits off the caller's thread until
		/// OnServiceMessage signals a reply or the timeout passes.
		/// </summary>
		private async Task<T> SendMessageAsync<T>(WebSocketOperation webSocketOperation, bool shouldAddToQueueIfRequired)
				where T : WebSocketResponse
		{
			string message = serviceFormatter.Serialize<WebSocketMessage>(webSocketOperation.Request);

			logger.Info("MESSAGE_SENT: " + DateTime.Now.ToUniversalTime() + " : " + message, LogsToWrite.WebSocketMessagesSent);

			// Dictionary.Add throws ArgumentException if a request id is reused while an earlier
			// operation with it is still pending.
			webSocketOperations.Add(webSocketOperation.Request.requestId, webSocketOperation);

			if (!webSocketOperationsActionKey.ContainsKey(webSocketOperation.Request.action))
				webSocketOperationsActionKey.Add(webSocketOperation.Request.action, webSocketOperation);

			if ((WebSocketState != WebSocketStates.Active) && shouldAddToQueueIfRequired)
			{
				queuedMessages.Enqueue(message);
			}
			else
			{
				SendMessageToServer(message);
			}

			// WaitOne runs on a pool thread so the awaiting caller is not blocked; it returns
			// false when Timeout milliseconds pass without a signal.
			if (await Task.Run(() => webSocketOperation.AutoResetEvent.WaitOne(webSocketOperation.Timeout)))
			{
				// Any exception here, such as a failure to read the reply as T, is handled below
				// as a backend error. The text is read again as ErrorResponse, and its data or
				// status picks the exception type in the order checked; anything unrecognized
				// becomes a WebSocketException carrying the ErrorResponse.
				try
				{
					var response = serviceFormatter.Deserialize<T>(webSocketOperation.ResponseMessage);

					// The reply's id is used when present; it is the same key whenever
					// OnServiceMessage matched by id.
					if (!string.IsNullOrEmpty(response.responseId))
						webSocketOperations.Remove(response.responseId);
					else
						webSocketOperations.Remove(webSocketOperation.Request.requestId);

					if (webSocketOperationsActionKey.ContainsKey(webSocketOperation.Request.action))
						webSocketOperationsActionKey.Remove(webSocketOperation.Request.action);
					
					return response;
				}
				catch (Exception e)
				{
					// Dictionary.Remove returns false for an absent key, so the later removals by
					// responseId or info do not throw after these have run.
					webSocketOperations.Remove(webSocketOperation.Request.requestId);
					webSocketOperationsActionKey.Remove(webSocketOperation.Request.action);

					logger.Error("Exception: " + e.ToString(), LogsToWrite.WebSocketMessagesSent);
					var errorResponse = serviceFormatter.Deserialize<ErrorResponse>(webSocketOperation.ResponseMessage);

					if (!string.IsNullOrEmpty(errorResponse.responseId))
						webSocketOperations.Remove(errorResponse.responseId);
					else
						webSocketOperations.Remove(webSocketOperation.Request.requestId);
					
					webSocketOperationsActionKey.Remove(errorResponse.info);

					if (string.Equals(errorResponse.data, Constants.STATUS_ERRORS.GATEWAY_OFFLINE))
						throw new Exceptions.GatewayUnreachableException("Gateway is not reachable.", e);
					if (string.Equals(errorResponse.data, Constants.STATUS_ERRORS.INVALID_LOGIN))
						throw new Exceptions.InvalidLoginException("invalid_login", e);
					if (string.Equals(errorResponse.data, Constants.STATUS_ERRORS.SOME_ERRORS) || string.Equals(errorResponse.status, Constants.STATUS_ERRORS.STATUS_ERROR))
						throw new Exceptions.StatusErrorException("Status Error", e);

					throw new WebSocketException(e.Message, e.InnerException, errorResponse);
				}
			}
			else
			{
				// Both entries are dropped, so a late reply no longer matches this operation and
				// falls through to broadcast handling.
				webSocketOperations.Remove(webSocketOperation.Request.requestId);
				webSocketOperationsActionKey.Remove(webSocketOperation.Request.action);

				logger.Error("Exception: " + this.ToString() + ": Timeout", LogsToWrite.WebSocketMessagesSent);
				throw new TimeoutException();
			}
		}

		/// <summary>
		/// Builds a ping on each timer tick and sends it through the keep-alive path; no operation
		/// is registered, so ping replies are not awaited, and the result is always true.
		/// </summary>
		public async Task<bool> SendKeepAlive()
		{
			var pingRequest = new KeepAliveRequest { action = "ping" };

			var message = serviceFormatter.Serialize<KeepAliveRequest>(pingRequest);

			SendKeepAliveToServer(message);

			logger.Info("PING_SENT: " + DateTime.Now.ToUniversalTime() + " : " + message, LogsToWrite.WebSocketConnection);

			return (true);
		}

		/// <summary>
		/// An explicit close (implicitly false) sets the flag so Connection_OnClosed will not
		/// reconnect. An implicit close leaves it clear, so a close after a successful Open
		/// triggers reconnection.
		/// </summary>
		public void Close(bool implicitly = false)
		{
			lock(this)
			{
				logger.Info("CLOSE_CONN: " + url + ", implicitly: " + implicitly, LogsToWrite.WebSocketConnection);
				if (implicitly)
				{
					isClosingConnection = false;
				}
				else
				{
					isClosingConnection = true;
				}
				CloseConnection();
			}
		}

		public void Dispose()
		{
			try
			{
				// Locks on the same object as Close so closing and disposing do not overlap;
				// errors are logged, not thrown.
				lock (this)
				{
					logger.Info("DISPOSE_CONN:" + url, LogsToWrite.WebSocketConnection);
					DisposeConnection();
				}
			}
			catch (Exception e)
			{
				logger.Error(e.ToString(), LogsToWrite.WebSocketConnection);
			}
		}

		public void Connection_OnOpened(object sender, EventArgs args)
		{
			logger.Info("CONNECTED at " + DateTime.Now.ToUniversalTime() + " : " + url, LogsToWrite.WebSocketConnection);
			// Releases the wait in Open.
			openAutoResetEvent.Set();
		}

		public void OnServiceError(Exception exception)
		{
			try
			{
				logger.Info("ERROR: " + exception, LogsToWrite.WebSocketConnection);
				// Stored before the event is set so Open sees the error once it wakes.
				this.exception = exception;
				openAutoResetEvent.Set();
			}
			catch (Exception e)
			{
				logger.Error(e.ToString(), LogsToWrite.WebSocketConnection);
			}
		}

		public void Connection_OnClosed(object sender, EventArgs args)
		{
            logger.Info("CONNECTIONCLOSED at " + DateTime.Now.ToUniversalTime() + " : " + url, LogsToWrite.WebSocketConnection);
			try
			{
				// The old connection is disposed before any reconnect attempt reopens it.
				Dispose();
			}
			catch (Exception e)
			{
				logger.Warn("An error occurred while disposing the connection: " + e.ToString(), LogsToWrite.WebSocketConnection);
			}
			try
			{
				if(!isClosingConnection && isConnectionOpened)
				{
					logger.Info("Connection was closed due to network, going to retry reconnection.", LogsToWrite.WebSocketConnection);
					int reconnectRetryCount = 0;
					// Runs on a pool thread because each attempt blocks in Open and on the login
					// reply.
					Task.Run (() =>
					{
						// The retry limit is read on each check. With a limit of 3 and three
						// unauthorized failures, the first two refresh the token and reload the
						// cookie for the next Open. The third clears the cookie, shows the OAuth
						// page and breaks with the count at 3, so the check after the loop also
						// applies.
						while (reconnectRetryCount < configurationService.GetReconnectRetryCount())
						{
							// Every attempt, the first included, waits the configured delay first.
							Task.Delay(TimeSpan.FromMilliseconds(configurationService.GetReconnectDelayInterval())).Wait();
							logger.Info("Retry count: " + reconnectRetryCount + " is less than configured value: " + configurationService.GetReconnectRetryCount() + ", going to try reconnection.", LogsToWrite.WebSocketConnection);
							try
							{
								Open(url, headers, cookie);
								// Resends the stored login; success flushes any messages queued
								// while disconnected.
								SendLoginMessageAsync<LoginResponse>(loginMessage).GetAwaiter().GetResult();
								logger.Info("Connection was established successfully.", LogsToWrite.WebSocketConnection);
								break;
							}
							catch (Exceptions.UnauthorizedException)
							{
								if(++reconnectRetryCount < configurationService.GetReconnectRetryCount())
								{
									// The reloaded cookie replaces the field that the next Open
									// call passes to the socket.
									DependencyService.Get<ILoginService>().RefreshTokenIfPossible();
									cookie = DependencyService.Get<ICookieManager>().GetCookie(configurationService.GetOAuthCookiePath(), configurationService.GetOAuthCookieName());
								}
								else
								{
									logger.Warn("Could not establish a connection because of connection unauthorized.", LogsToWrite.WebSocketConnection);
									DependencyService.Get<ICookieManager>().ClearCookie();
									ZenriDex.Helper.Helper.LaunchPage(new OAuthPage());
									break;
								}
							}
							catch (Exception exception)
							{
								++reconnectRetryCount;
								logger.Warn("Could not establish a connection. " + exception.ToString(), LogsToWrite.WebSocketConnection);
							}
						}
						// Also true when the limit is 0, since the loop never runs.
						if (reconnectRetryCount >= configurationService.GetReconnectRetryCount())
						{
							logger.Info("Retry count: " + reconnectRetryCount + " has increased than configured value: " + configurationService.GetReconnectRetryCount() + ", going to open login screen.", LogsToWrite.WebSocketConnection);
							Xamarin.Forms.Device.BeginInvokeOnMainThread (() =>
							{
								// The login page replaces the current page only if the app is
								// active; otherwise nothing is shown.
								if (DependencyService.Get<IGetApplicationState> ().GetState ().Equals (ApplicationState.Active))
								{
									Application.Current.MainPage = new LoginPage (new LoginPageViewModel ());
									Helper.Helper.ShowToast (Helper.Helper.GetLocalizedString ("connection_error"), 2, Helper.Helper.GetLocalizedString ("toast_button_ok"));
								}
							}
							);
						}
					}
					);
				}
				else
				{
					logger.Info("Connection was closed explicitly so not going to retry reconnection.", LogsToWrite.WebSocketConnection);
				}
			}
			catch (Exception e)
			{
				logger.Error(e.ToString(), LogsToWrite.WebSocketConnection);
			}
		}

		/// <summary>
		/// Routes each incoming message. A pending operation with the same responseId is served
		/// first, then one waiting on the action named in the info field; only unmatched messages
		/// reach broadcast processing.
		/// </summary>
		public void OnServiceMessage(string serviceMessage)
		{
			
			logger.Info("MESSAGE_RECV: " + serviceMessage, LogsToWrite.WebSocketMessageReceived);

			var responseId = serviceFormatter.ReadNodeValue(serviceMessage, "responseId");
			var action = serviceFormatter.ReadNodeValue(serviceMessage, "info");

			if (webSocketOperations.ContainsKey(responseId) && webSocketOperations[responseId] != null)
			{
				// The text is stored before the event is set so the waiting sender reads it after
				// waking.
				webSocketOperations[responseId].ResponseMessage = serviceMessage;
				webSocketOperations[responseId].AutoResetEvent.Set();
				return;
			}
			if (webSocketOperationsActionKey.ContainsKey(action) && webSocketOperationsActionKey[action] != null)
			{
				webSocketOperationsActionKey[action].ResponseMessage = serviceMessage;
				webSocketOperationsActionKey[action].AutoResetEvent.Set();
				return;					
			}
			this.broadcastMessageManager.ProcessMessage(serviceMessage);
			//Attribute Broadcast to update Rocs
			string info = serviceFormatter.ReadNodeValue (serviceMessage, "info");
			string gatewayId = serviceFormatter.ReadNodeValue (serviceMessage, "gatewayId");
			// Attribute reports are forwarded only for the gateway held in IROCState; a missing
			// gateway or a different gatewayId skips them.
			Models.Responses.Gateway gateway = DependencyService.Get<IROCState> ().CurrentGateway;
			if (gateway != null && gateway.id.Equals (gatewayId) && info == "attributeReport") 
			{
				string clusterId = serviceFormatter.ReadNodeValue (serviceMessage, "cluster_id");
				string endpoint = serviceFormatter.ReadNodeValue (serviceMessage, "endpoint");
				string dalrofenId = serviceFormatter.ReadNodeValue (serviceMessage, "rocid");
				AttributeBroadCast attribute = serviceFormatter.Deserialize<AttributeBroadCast> (serviceMessage);
				// Either branch forwards the attribute only when it has at least one tag.
				if (clusterId.Equals ("0000") && endpoint.Equals ("00")) {
					if (attribute.tags != null && attribute.tags.Count > 0)
						DependencyService.Get<IROCBroadCasts> ().UpdateAttribute (attribute);
				} else {
					if (attribute.tags != null && attribute.tags.Count > 0)
						DependencyService.Get<IROCBroadCasts> ().UpdateAttribute (attribute);
				}
			}
			logger.Info("BR_MSG: " + serviceMessage, LogsToWrite.WebSocketMessageReceived);

		}

	}
}
