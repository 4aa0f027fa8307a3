/*
 * Helpers that derive linked cancellation tokens from an existing token.
 */
using System.Threading;

namespace ZenriDex.Data
{
    public static class CancellationTokenExtensions
    {
        #region Public Methods

        /// <summary>
        /// The returned token is cancelled when the original token is cancelled or when the delay
        /// passes, whichever comes first; 5000 means 5 seconds.
        /// </summary>
        public static CancellationToken CancelAfter(this CancellationToken token, int millisecondsDelay)
        {
            var cts = new CancellationTokenSource(millisecondsDelay);
            var linked = CancellationTokenSource.CreateLinkedTokenSource(token, cts.Token);

            return linked.Token;
        }

        /// <summary>
        /// The returned token is cancelled when either input token is cancelled.
        /// </summary>
        public static CancellationToken Link(this CancellationToken token, CancellationToken otherToken)
        {
            var linked = CancellationTokenSource.CreateLinkedTokenSource(token, otherToken);

            return linked.Token;
        }

        #endregion
    }
}
