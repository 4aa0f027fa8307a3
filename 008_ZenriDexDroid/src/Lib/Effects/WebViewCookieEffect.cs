/*
 * The Android side of ZenriDex.WebViewCookieEffect: hands the web view's cookie store to the page's
 * view model through the attached GetWebViewCookie (a cookie's value by URL and name, null when absent)
 * and ClearWebViewCookies properties.
 */
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ZenriDex.Views.WebView;
using WebViewCookieManager = Android.Webkit.CookieManager;

[assembly: ResolutionGroupName("ZenriDex")]
[assembly: ExportEffect(typeof(ZenriDex.Droid.Lib.Effects.WebViewCookieEffect), "WebViewCookieEffect")]

namespace ZenriDex.Droid.Lib.Effects
{
    public class WebViewCookieEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
            Attached.SetGetWebViewCookie(Element, (url, name) => Task.FromResult(
                WebViewCookieManager.Instance.GetCookie(url)?.Split(';').Select(c => c.Split(new[] { '=' }, 2))
                    .FirstOrDefault(c => c.Length == 2 && c[0].Trim() == name)?[1]));
            Attached.SetClearWebViewCookies(Element, () =>
            {
                WebViewCookieManager.Instance.RemoveAllCookie();
                WebViewCookieManager.Instance.Flush();
                return Task.CompletedTask;
            });
        }

        protected override void OnDetached()
        {
        }
    }
}
