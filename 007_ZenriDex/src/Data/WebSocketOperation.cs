/*
 * Pairs an outgoing websocket request with the wait handle, the timeout in milliseconds and the
 * reply text used to match and await its response.
 */
using System.Threading;

namespace ZenriDex.Data
{    
	public class WebSocketOperation
	{
		public AutoResetEvent AutoResetEvent { get; }

		public WebSocketMessage Request { get; set; }

		public string ResponseMessage { get; set; }

		public int Timeout { get; }

		public WebSocketOperation(
			WebSocketMessage webSocketMessage,
			int timeout)
		{
            Request = webSocketMessage;
			// Starts unsignaled, so the sender blocks until the receive handler stores the reply
			// and sets it.
			AutoResetEvent = new AutoResetEvent(false);
			Timeout = timeout;
		}
	}
}
