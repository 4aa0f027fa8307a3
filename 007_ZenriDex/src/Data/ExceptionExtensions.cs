/*
 * Extension that enumerates an exception together with its nested inner exceptions.
 */
using System;
using System.Collections.Generic;

namespace ZenriDex.Data
{
    public static class ExceptionExtensions
    {
        #region Public Methods

        /// <summary>
        /// Lazily yields the exception and then each InnerException in turn. An exception A
        /// wrapping B yields A, then B.
        /// </summary>
        public static IEnumerable<Exception> Flatten(this Exception exception)
        {
            do
            {
                yield return exception;
                exception = exception.InnerException;
            }
            while (exception != null);
        }

        #endregion
    }
}
