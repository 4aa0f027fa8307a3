/*
 * A disposable backend connection that is started and stopped, reports IsRunning and exposes a
 * Closed event. Requests must derive from BackendRequest. One SendAsync pair only sends, while the
 * other returns a typed BackendResponse. Each pair has an overload that takes an explicit timeout
 * in addition to the optional cancellation token.
 */
namespace ZenriDex.Data
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;

    public interface IBackendHandler : IDisposable, IWebSocketOperationManager
    {
        event EventHandler<ClosedEventArgs> Closed;

        bool IsRunning { get; }

        Task SendAsync<TRequest>(TRequest request, CancellationToken cancellationToken = default)
            where TRequest : BackendRequest;

        Task SendAsync<TRequest>(TRequest request, TimeSpan timeout, CancellationToken cancellationToken = default)
            where TRequest : BackendRequest;

        Task<TResponse> SendAsync<TRequest, TResponse>(TRequest request, CancellationToken cancellationToken = default)
            where TRequest : BackendRequest
            where TResponse : BackendResponse;

        Task<TResponse> SendAsync<TRequest, TResponse>(TRequest request, TimeSpan timeout, CancellationToken cancellationToken = default)
            where TRequest : BackendRequest
            where TResponse : BackendResponse;

        Task StartAsync(CancellationToken cancellationToken = default);

        Task StopAsync(CancellationToken cancellationToken = default);
    }
}
