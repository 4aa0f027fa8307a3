/*
 * Holds an outgoing backend request as action, function and module strings, stamped with a fresh
 * GUID so its response can be matched to it.
 */
using System;

namespace ZenriDex.Data
{
    public class BackendRequest
    {
        #region Constructors

        public BackendRequest()
        {
            this.requestId = Guid.NewGuid();
        }

        #endregion

        #region Public Properties

        public string action { get; set; }
        public string function { get; set; }
        public string module { get; set; }
        public Guid requestId { get; set; }

        #endregion
    }
}
