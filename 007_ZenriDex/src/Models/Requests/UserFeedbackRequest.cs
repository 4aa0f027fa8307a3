/*
 * Request that sends user feedback. Data holds the rating and comment and a ts string. It also
 * holds the user (sub, gateway id, owner flag), the client (type, user agent, locale) and the app
 * version and build.
 */
using ZenriDex.Data;

namespace ZenriDex.Models.Requests
{
    public class UserFeedbackRequest: BackendRequest
    {
        /// <summary>
        /// Within this namespace, Data resolves to the feedback class defined below, not to the
        /// ZenriDex.Data namespace.
        /// </summary>
        public Data data { get; set; }
    }

    public class User
    {
        public string sub { get; set; }
        public string gatewayId { get; set; }
        public bool owner { get; set; }
    }

    public class Client
    {
        public string type { get; set; }
        public string userAgent { get; set; }
        public string locale { get; set; }
    }

    public class UserApp
    {
        public string version { get; set; }
        public string build { get; set; }
    }
    public class Data
    {
        /// <summary>
        /// rating is an int, and this class puts no limit on its range.
        /// </summary>
        public int rating { get; set; }
        public string comment { get; set; }
        public string ts { get; set; }
        public User user { get; set; }
        public Client client { get; set; }
        public UserApp app { get; set; }
    }
}
