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


        public OAuthPageWebViewControl()
        {
        }
        public static readonly BindableProperty WebRequestProperty =
            BindableProperty.Create("WebRequest", typeof(ProgressWebViewRequest), typeof(OAuthPageWebViewControl), null, BindingMode.OneWay);


    }
}
