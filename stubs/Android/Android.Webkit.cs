// Stands in for the web view of Android.Webkit in Mono.Android (can't be had here): WebView, WebSettings,
// WebViewClient, WebChromeClient, IWebResourceRequest and WebResourceError as the app's renderers use them.
// The web view is no browser: it does the HTTP of a load (LoadUrl with its headers, PostUrl for a form the
// user sends) with the cookies of the CookieManager stand-in, keeps the cookies it gets there, holds the page
// it got (Url, and Html for a test to read as a user reads the screen) and calls its clients on the main
// looper as Android does: OnPageStarted, OnProgressChanged, OnReceivedError when the load fails, OnPageFinished.
// No script runs and nothing is drawn.
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.Webkit
{
	[Register ("android/webkit/WebView", DoNotGenerateAcw = true)]
	public class WebView : ViewGroup
	{
		static readonly HttpClient http = new HttpClient (new HttpClientHandler { UseCookies = false });
		readonly Handler main = new Handler (Looper.MainLooper);
		WebViewClient client;
		WebChromeClient chromeClient;

		public WebView (Context context) : base (context) { }

		public WebSettings Settings { get; } = new WebSettings ();

		public string Url { get; private set; }

		// The page the last load got; null when it failed.
		public string Html { get; private set; }

		public void SetWebViewClient (WebViewClient client) => this.client = client;
		public void SetWebChromeClient (WebChromeClient client) => chromeClient = client;

		// Nothing is cached here.
		public void ClearCache (bool includeDiskFiles) { }

		public void LoadUrl (string url, IDictionary<string, string> additionalHttpHeaders)
		{
			var request = new HttpRequestMessage (HttpMethod.Get, url);
			foreach (var header in additionalHttpHeaders)
				request.Headers.TryAddWithoutValidation (header.Key, header.Value);
			Load (request);
		}

		// As a form's submit does: the fields, url-encoded, posted to the address.
		public void PostUrl (string url, byte [] postData)
		{
			var content = new ByteArrayContent (postData);
			content.Headers.ContentType = new MediaTypeHeaderValue ("application/x-www-form-urlencoded");
			Load (new HttpRequestMessage (HttpMethod.Post, url) { Content = content });
		}

		void Load (HttpRequestMessage request)
		{
			var url = request.RequestUri.ToString ();
			var cookies = CookieManager.Instance.GetCookie (url);
			if (cookies != null)
				request.Headers.Add ("Cookie", cookies);
			main.Post (() => {
				Url = url;
				client?.OnPageStarted (this, url, null);
				chromeClient?.OnProgressChanged (this, 10);
			});
			http.SendAsync (request).ContinueWith (task => {
				string html = null;
				if (task.Status == TaskStatus.RanToCompletion) {
					url = task.Result.RequestMessage.RequestUri.ToString ();
					foreach (var cookie in task.Result.Headers.TryGetValues ("Set-Cookie", out var values) ? values : new string [0])
						CookieManager.Instance.SetCookie (url, cookie);
					html = task.Result.Content.ReadAsStringAsync ().Result;
				}
				main.Post (() => {
					Url = url;
					Html = html;
					if (html == null)
						client?.OnReceivedError (this, new ResourceRequest (), new ResourceError ());
					chromeClient?.OnProgressChanged (this, 100);
					client?.OnPageFinished (this, url);
				});
			});
		}

		sealed class ResourceRequest : Java.Lang.Object, IWebResourceRequest
		{
			public bool IsForMainFrame => true;
		}

		sealed class ResourceError : WebResourceError { }
	}

	[Register ("android/webkit/WebSettings", DoNotGenerateAcw = true)]
	public class WebSettings : Java.Lang.Object
	{
		public string UserAgentString { get; set; } = "Mozilla/5.0 (Linux; Android 13; wv) AppleWebKit/537.36 (KHTML, like Gecko) Version/4.0 Chrome/120.0.0.0 Mobile Safari/537.36";
	}

	[Register ("android/webkit/WebViewClient", DoNotGenerateAcw = true)]
	public class WebViewClient : Java.Lang.Object
	{
		public virtual void OnPageStarted (WebView view, string url, Bitmap favicon) { }
		public virtual void OnPageFinished (WebView view, string url) { }
		public virtual void OnReceivedError (WebView view, IWebResourceRequest request, WebResourceError error) { }
	}

	[Register ("android/webkit/WebChromeClient", DoNotGenerateAcw = true)]
	public class WebChromeClient : Java.Lang.Object
	{
		public virtual void OnProgressChanged (WebView view, int newProgress) { }
	}

	[Register ("android/webkit/WebResourceRequest", DoNotGenerateAcw = true)]
	public interface IWebResourceRequest : IJavaObject
	{
		bool IsForMainFrame { get; }
	}

	// A load that got no answer (no connection, no host).
	[Register ("android/webkit/WebResourceError", DoNotGenerateAcw = true)]
	public abstract class WebResourceError : Java.Lang.Object { }
}
