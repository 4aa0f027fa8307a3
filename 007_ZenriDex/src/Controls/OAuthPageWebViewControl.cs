/*
 * A WebView whose page is opened through its platform renderer rather than through Source. The
 * request and the renderer may be set in either order, and both setters call OpenWebRequest. That
 * method acts only once both are present, then passes the request's url and headers to the
 * renderer.
 */
using ZenriDex.Code.Helpers;
using Xamarin.Forms;

namespace ZenriDex.Controls
{
    public class OAuthPageWebViewControl : WebView
    {
        public ProgressWebViewRequest WebRequest
        {
            get => (ProgressWebViewRequest)GetValue(WebRequestProperty);
            set => SetValue(WebRequestProperty, value);
        }


        private IWebViewRenderer renderer;

        /// <summary>
        /// The platform's web view, set by its renderer: it opens the request given before or after.
        /// </summary>
        public IWebViewRenderer Renderer
        {
            get => renderer;
            set
            {
                renderer = value;
                OpenWebRequest();
            }
        }

        public OAuthPageWebViewControl()
        {
        }
        public static readonly BindableProperty WebRequestProperty =
            BindableProperty.Create("WebRequest", typeof(ProgressWebViewRequest), typeof(OAuthPageWebViewControl), null, BindingMode.OneWay,
                propertyChanged: (bindable, oldValue, newValue) => ((OAuthPageWebViewControl)bindable).OpenWebRequest());

        private void OpenWebRequest()
        {
            // With both set, each new Renderer value and each change of WebRequest opens the page
            // again.
            if (Renderer != null && WebRequest != null)
                Renderer.OpenWebPage(WebRequest.url, WebRequest.headers);
        }


    }
}
