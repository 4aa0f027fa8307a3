/*
 * Wraps a System.Net.WebSockets client. Its options are adjusted through a callback before
 * connecting, received frames go to HandleMessage together with their receive result and bytes,
 * string requests are sent, and a Closed event is exposed.
 */
namespace ZenriDex.Data
{
    using System;
    using System.Net.WebSockets;
    using System.Threading;
    using System.Threading.Tasks;

    public interface IWebSocketHandler
    {
        event EventHandler<ClosedEventArgs> Closed;

        Action<WebSocketReceiveResult, byte[]> HandleMessage { get; set; }

        Action<ClientWebSocketOptions> OnClientWebSocketOptionsConfigure { get; set; }

        Task CloseAsync(CancellationToken token = default);

        Task ConnectAsync(Uri url, CancellationToken cancellationToken = default);

        Task SendAsync(string request, CancellationToken cancellationToken = default);
    }
}
