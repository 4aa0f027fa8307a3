/*
 * Pairs a backend request with the completion source that receives its string response, an
 * optional cancellation token and the local time when the item was created.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace ZenriDex.Data
{
    public class BackendRequestQueueItem
    {
        #region Constructors

        public BackendRequestQueueItem(BackendRequest request, TaskCompletionSource<string> task, CancellationToken cancellationToken = default)
        {
            Request = request;
            Task = task;
            CancellationToken = cancellationToken;
        }

        #endregion

        #region Public Properties

        public CancellationToken CancellationToken { get; }
        public BackendRequest Request { get; }
        public TaskCompletionSource<string> Task { get; }
        /// <summary>
        /// Set once, when the item is constructed, so it records when the request was queued.
        /// </summary>
        public DateTime Time { get; } = DateTime.Now;

        #endregion
    }
}
