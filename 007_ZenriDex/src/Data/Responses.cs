/*
 * JSON property names and status values of backend response headers, read by
 * Formatter.ParseHeader.
 */
namespace ZenriDex.Data
{
    public static class Responses
    {
        public static class Properties
        {
            #region Public Properties

            public static string Info => "info";
            public static string ResponseId => "responseId";

            #endregion

            #region Public Classes

            public static class Status
            {
                #region Public Properties

                public static string Name => "status";

                #endregion

                #region Public Classes

                public static class Values
                {
                    #region Public Properties

                    /// <summary>
                    /// Formatter compares this against a status it has already converted to upper
                    /// case, so the value must stay upper case to match.
                    /// </summary>
                    public static string ERROR => "ERROR";
                    public static string OK => "OK";

                    #endregion
                }

                #endregion
            }

            #endregion
        }
    }
}
