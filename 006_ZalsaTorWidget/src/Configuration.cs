/*
 * Mutable settings the backend calls read: endpoints, cookie names and paths, tokens and the login
 * channel. The refresh call uses the refresh values, and the socket exchange needs WebSocketUrl,
 * Channel and AccessToken set before it connects.
 */
namespace ZalsaTor.Widget
{
    public class Configuration
    {
        public string AccessToken { get; set; }
        public string AccessTokenCookieName { get; set; }
        public string AccessTokenCookiePath { get; set; }
        public string Channel { get; set; }
        public string Referrer { get; set; }
        public string RefreshToken { get; set; }
        public string RefreshTokenCookieName { get; set; }
        public string RefreshTokenCookiePath { get; set; }
        public string RefreshTokenUrl { get; set; }
        public string SharedAppGroupId { get; set; }
        public string SharedKeyChainGroupId { get; set; }
        public string WebSocketUrl { get; set; }
    }
}
