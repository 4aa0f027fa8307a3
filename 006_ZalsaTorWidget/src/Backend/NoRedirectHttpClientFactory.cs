/*
 * Gives Flurl an HttpClientHandler that does not follow redirects, so a 3xx response reaches the
 * caller unchanged.
 */
using System.Net.Http;
using Flurl.Http.Configuration;

namespace ZalsaTor.Widget.Backend
{
    public class NoRedirectHttpClientFactory : DefaultHttpClientFactory
    {
        public override HttpMessageHandler CreateMessageHandler()
        {
            return new HttpClientHandler
            {
                AllowAutoRedirect = false
            };
        }
    }
}
