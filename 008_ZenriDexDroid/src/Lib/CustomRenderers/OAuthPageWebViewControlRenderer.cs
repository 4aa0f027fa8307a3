/*
 * Renders an OAuthPageWebViewControl (the login page's web sign-in, the account page) as Android's web view.
 * The control hands its request (the address and its Referrer header) to IWebViewRenderer.OpenWebPage, which
 * loads it. Each page the web view finishes goes to the control's Navigated (Failure when the page failed to
 * load), on which the page's view model reads the token cookies through the WebViewCookieEffect.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Webkit;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ZenriDex.Controls;
using ZenriDex.Droid.Lib.CustomRenderers;
using AWebView = Android.Webkit.WebView;

[assembly: ExportRenderer(typeof(OAuthPageWebViewControl), typeof(OAuthPageWebViewControlRenderer))]
namespace ZenriDex.Droid.Lib.CustomRenderers
{
    public class OAuthPageWebViewControlRenderer : ViewRenderer<OAuthPageWebViewControl, AWebView>, IWebViewRenderer
    {
        public OAuthPageWebViewControlRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<OAuthPageWebViewControl> e)
        {
            base.OnElementChanged(e);
            if (e.OldElement != null)
                e.OldElement.Renderer = null;
            if (e.NewElement != null)
            {
                if (Control == null)
                {
                    var webView = new AWebView(Context);
                    webView.SetWebViewClient(new NavigatedClient(this));
                    SetNativeControl(webView);
                }
                e.NewElement.Renderer = this;
            }
        }

        public void OpenWebPage(string url, IDictionary<string, string> headers)
        {
            Control.LoadUrl(url, headers);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Element != null)
                Element.Renderer = null;
            base.Dispose(disposing);
        }

        private class NavigatedClient : WebViewClient
        {
            private readonly OAuthPageWebViewControlRenderer renderer;
            private WebNavigationResult result;

            public NavigatedClient(OAuthPageWebViewControlRenderer renderer)
            {
                this.renderer = renderer;
            }

            public override void OnPageStarted(AWebView view, string url, Bitmap favicon)
            {
                result = WebNavigationResult.Success;
            }

            public override void OnReceivedError(AWebView view, IWebResourceRequest request, WebResourceError error)
            {
                if (request.IsForMainFrame)
                    result = WebNavigationResult.Failure;
            }

            public override void OnPageFinished(AWebView view, string url)
            {
                ((IWebViewController)renderer.Element).SendNavigated(
                    new WebNavigatedEventArgs(WebNavigationEvent.NewPage, new UrlWebViewSource { Url = url }, url, result));
            }
        }
    }
}
