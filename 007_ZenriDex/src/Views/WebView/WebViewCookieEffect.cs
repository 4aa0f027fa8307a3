/*
 * Routing effect resolved by the platform name "ZenriDex.WebViewCookieEffect".
 */
using Xamarin.Forms;

namespace ZenriDex.Views.WebView
{
    public class WebViewCookieEffect : RoutingEffect
    {
        public WebViewCookieEffect() : base($"ZenriDex.{nameof(WebViewCookieEffect)}")
        {
        }
    }
}
