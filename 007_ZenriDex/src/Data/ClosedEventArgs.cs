/*
 * Event data for a close event, with a flag telling whether the close was an abort.
 */
using System;

namespace ZenriDex.Data
{
    public class ClosedEventArgs : EventArgs
    {
        #region Public Properties

        public bool Aborted { get; set; }

        #endregion

        #region Constructors

        public ClosedEventArgs()
        {
        }

        #endregion
    }
}
