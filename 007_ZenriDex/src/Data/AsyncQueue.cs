/*
 * An awaitable first-in first-out queue (the web socket's send buffer), over Nito's producer/consumer queue.
 */
using System.Threading;
using System.Threading.Tasks;
using Nito.AsyncEx;

namespace ZenriDex
{
    public class AsyncQueue<T>
    {
        private readonly AsyncProducerConsumerQueue<T> queue = new AsyncProducerConsumerQueue<T>();

        public Task EnqueueAsync(T item, CancellationToken cancellationToken = default) => queue.EnqueueAsync(item, cancellationToken);

        public Task<T> DequeueAsync(CancellationToken cancellationToken = default) => queue.DequeueAsync(cancellationToken);
    }
}
