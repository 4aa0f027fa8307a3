/*
 * Holds an ICE server URI and optional credentials, all fixed at construction because every
 * property is get-only.
 */
namespace ZenriDex.WebRTC
{
    public class IceServer
    {
        /// <summary>
        /// With this overload, Username and Password stay null.
        /// </summary>
        public IceServer(string uri)
        {
            Uri = uri;
        }
        public IceServer(string uri, string username, string password)
        {
            Uri = uri;
            Username = username;
            Password = password;
        }

        public string Password { get; }

        public string Uri { get; }

        public string Username { get; }
    }
}
