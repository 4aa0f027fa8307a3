namespace ZenriDex.Data
{
    /// <summary>
    /// Represents all information that is required to correlate a response to a request
    /// </summary>
    public class MessageHeader
    {
        #region Constructors

        public MessageHeader(string responseId, string info, string status, string error)
        {
            ResponseId = responseId;
            Info = info;
            Status = status;
            Error = error;
        }

        #endregion

        #region Public Properties

        public string Error { get; }

        public string Info { get; }

        public string ResponseId { get; }

        public string Status { get; }

        #endregion
    }
}
