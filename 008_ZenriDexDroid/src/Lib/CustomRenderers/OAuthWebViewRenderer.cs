/*
 * Renders an OAuthWebView (the web sign-in the start screen opens) as Android's web view. It loads WebUrlSource
 * with the control's Referrer as the Referrer and Origin headers and the web view's own User-Agent, reports the
 * load's progress as Progress, sets Cookie from the web view's cookie store (the cookie CookieName at CookiePath,
 * null while there is none) each time a page finishes, raises WebViewLoadError when a page fails to load and
 * clears the web view's cache on ClearCacheCalled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Android.Content;
using Android.Webkit;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ZenriDex.Controls;
using ZenriDex.Droid.Lib.CustomRenderers;
using ZenriDex.PlatformInterfaces;
using AWebView = Android.Webkit.WebView;

[assembly: ExportRenderer(typeof(OAuthWebView), typeof(OAuthWebViewRenderer))]
namespace ZenriDex.Droid.Lib.CustomRenderers
{
    public class OAuthWebViewRenderer : ViewRenderer<OAuthWebView, AWebView>
    {
        public OAuthWebViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<OAuthWebView> e)
        {
            base.OnElementChanged(e);
            if (e.OldElement != null)
                e.OldElement.ClearCacheCalled -= OnClearCacheCalled;
            if (e.NewElement != null)
            {
                if (Control == null)
                {
                    var webView = new AWebView(Context);
                    webView.SetWebViewClient(new OAuthClient(this));
                    webView.SetWebChromeClient(new ProgressClient(this));
                    SetNativeControl(webView);
                }
                e.NewElement.ClearCacheCalled += OnClearCacheCalled;
                Load();
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == OAuthWebView.WebUrlSourceProperty.PropertyName)
                Load();
        }

        private void Load()
        {
            if (string.IsNullOrEmpty(Element.WebUrlSource))
                return;
            Control.LoadUrl(Element.WebUrlSource, new Dictionary<string, string>
            {
                [OAuthWebView.REFERRER_HEADER_NAME] = Element.Referrer,
                [OAuthWebView.ORIGIN_HEADER_NAME] = Element.Referrer,
                [OAuthWebView.USER_AGENT_HEADER_NAME] = Control.Settings.UserAgentString
            });
        }

        private void OnClearCacheCalled(object sender, EventArgs e)
        {
            Control.ClearCache(true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Element != null)
                Element.ClearCacheCalled -= OnClearCacheCalled;
            base.Dispose(disposing);
        }

        private class OAuthClient : WebViewClient
        {
            private readonly OAuthWebViewRenderer renderer;

            public OAuthClient(OAuthWebViewRenderer renderer)
            {
                this.renderer = renderer;
            }

            public override void OnReceivedError(AWebView view, IWebResourceRequest request, WebResourceError error)
            {
                if (request.IsForMainFrame)
                    renderer.Element.InvokeWebViewLoadError();
            }

            public override void OnPageFinished(AWebView view, string url)
            {
                var element = renderer.Element;
                element.Cookie = DependencyService.Get<ICookieManager>().GetCookie(element.CookiePath, element.CookieName);
            }
        }

        private class ProgressClient : WebChromeClient
        {
            private readonly OAuthWebViewRenderer renderer;

            public ProgressClient(OAuthWebViewRenderer renderer)
            {
                this.renderer = renderer;
            }

            public override void OnProgressChanged(AWebView view, int newProgress)
            {
                renderer.Element.Progress = newProgress;
            }
        }
    }
}
