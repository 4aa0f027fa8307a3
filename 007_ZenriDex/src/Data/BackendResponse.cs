/*
 * Plain holder for a backend response's info, responseId and status strings.
 */
namespace ZenriDex.Data
{
    public class BackendResponse
    {
        #region Constructors

        public BackendResponse()
        {
        }

        #endregion

        #region Public Properties

        public string info { get; set; }
        public string responseId { get; set; }
        public string status { get; set; }

        #endregion
    }
}
