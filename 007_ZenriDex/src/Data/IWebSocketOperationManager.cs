/*
 * Contract for a websocket connection that is opened with a URL, headers and a cookie. It then
 * exchanges typed messages whose responses derive from WebSocketResponse, sends keep-alives, and
 * reports a WebSocketStates value.
 */
using Xamarin.Forms;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Sockets;
using System.Net.Security;
using System.Net;

namespace ZenriDex.Data
{
    public enum WebSocketStates { Open, Active, Closed, Closing, Connecting, None }
    public interface IWebSocketOperationManager{
        bool IsOpen { get; }
        void Open (string url, List<KeyValuePair<string,string>> headers, Cookie cookie);

        Task<T> SendLoginMessageAsync<T> (WebSocketOperation webSocketOperation) where T : WebSocketResponse;

        Task<T> SendMessageAsync<T> (WebSocketOperation webSocketOperation) where T : WebSocketResponse;

        void Close (bool implicitly = false);

        void Dispose ();

        Task<bool> SendKeepAlive();
         WebSocketStates WebSocketState { get; }
    }
}
