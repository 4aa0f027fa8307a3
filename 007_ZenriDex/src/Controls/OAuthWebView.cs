/*
 * WebView subclass that carries bindable settings for an OAuth page (source URL, URL type,
 * referrer, cookie data and load progress) plus two events that this class only raises. ClearCache
 * and InvokeWebViewLoadError raise ClearCacheCalled and WebViewLoadError, so whatever subscribes
 * decides what clearing or error handling means. Progress and Cookie bind two-way, so values
 * assigned on the control flow back to a bound source; the string properties bind one-way and
 * default to null.
 */
using System;
using System.Net;
using Xamarin.Forms;

namespace ZenriDex.Controls
{
	public class OAuthWebView : WebView
	{
		/// <summary>
		/// Header names are held as public constants; nothing in this class reads them or sends
		/// headers.
		/// </summary>
		public const string ORIGIN_HEADER_NAME = "Origin";
		public const string REFERRER_HEADER_NAME = "Referrer";
		public const string USER_AGENT_HEADER_NAME = "User-Agent";

		/// <summary>
		/// Defaults to 0; two-way binding lets values set on the control propagate back to the view
		/// model.
		/// </summary>
		public static BindableProperty ProgressProperty = BindableProperty.Create (
			                                                  propertyName: "Progress",
			                                                  returnType: typeof(int), 
			                                                  declaringType: typeof(OAuthWebView),
			                                                  defaultValue: 0, defaultBindingMode: BindingMode.TwoWay);

		public int Progress {
			get { return (int)GetValue (ProgressProperty); }
			set{ SetValue(ProgressProperty, value); }
		}

		/// <summary>
		/// The page address as a plain string, not a WebViewSource, so assigning it does not by
		/// itself change the inherited Source.
		/// </summary>
		public static BindableProperty WebUrlSourceProperty = BindableProperty.Create (
			                                                      propertyName: "WebUrlSource",
			                                                      returnType: typeof(string), 
			                                                      declaringType: typeof(OAuthWebView),
			                                                      defaultValue: default(string), defaultBindingMode: BindingMode.OneWay);


		public string WebUrlSource
		{
			get { return (string)GetValue(WebUrlSourceProperty); }
			set { SetValue(WebUrlSourceProperty, value); }
		}

		public static BindableProperty ReferrerProperty = BindableProperty.Create (
			                                                  propertyName: "Referrer",
			                                                  returnType: typeof(string),
			                                                  declaringType: typeof(OAuthWebView),
			                                                  defaultValue: default(string), defaultBindingMode: BindingMode.OneWay);


		public string Referrer
		{
			get { return (string)GetValue(ReferrerProperty); }
			set { SetValue(ReferrerProperty, value); }
		}

		/// <summary>
		/// Holds a System.Net.Cookie, null by default, and binds two-way so a cookie assigned on
		/// the control reaches the bound source.
		/// </summary>
		public static readonly BindableProperty CookieProperty = BindableProperty.Create (
			                                                propertyName: "Cookie",
			                                                returnType: typeof(Cookie),
			                                                declaringType: typeof(OAuthWebView),
			                                                defaultValue: null, defaultBindingMode: BindingMode.TwoWay);


		public Cookie Cookie
		{
			get { return (Cookie)GetValue(CookieProperty); }
			set { SetValue(CookieProperty, value); }
		}


		/// <summary>
		/// CookiePath and CookieName are stored separately from Cookie and are not kept in sync
		/// with it by this class.
		/// </summary>
		public static BindableProperty CookiePathProperty = BindableProperty.Create (
			                                                  propertyName: "CookiePath",
			                                                  returnType: typeof(string),
			                                                  declaringType: typeof(OAuthWebView),
			                                                  defaultValue: default(string), defaultBindingMode: BindingMode.OneWay);

		public string CookiePath
		{
			get { return (string)GetValue(CookiePathProperty); }
			set { SetValue(CookiePathProperty, value); }
		}

		public static BindableProperty CookieNameProperty = BindableProperty.Create (
			                                                   propertyName: "CookieName",
			                                                   returnType: typeof(string),
			                                                   declaringType: typeof(OAuthWebView),
			                                                   defaultValue: default(string), defaultBindingMode: BindingMode.OneWay);


		public string CookieName
		{
			get { return (string)GetValue(CookieNameProperty); }
			set { SetValue(CookieNameProperty, value); }
		}

		/// <summary>
		/// Clears nothing itself; it only raises ClearCacheCalled, and the work depends entirely on
		/// the subscribers.
		/// </summary>
		public void ClearCache()
		{
			ClearCacheCalled?.Invoke(this, EventArgs.Empty);
		}

		public event EventHandler ClearCacheCalled;

		public event EventHandler WebViewLoadError;

		/// <summary>
		/// Public so that code outside the control can report a load failure to WebViewLoadError
		/// subscribers.
		/// </summary>
		public void InvokeWebViewLoadError()
		{
			WebViewLoadError?.Invoke(this, EventArgs.Empty);
		}

		public static BindableProperty WebUrlTypeProperty = BindableProperty.Create(
			propertyName: "WebUrlType",
			returnType: typeof(string),
			declaringType: typeof(OAuthWebView),
			defaultValue: default(string), defaultBindingMode: BindingMode.OneWay);

		/// <summary>
		/// A free-form string; this class places no limits on its values.
		/// </summary>
		public string WebUrlType
		{
			get { return (string)GetValue(WebUrlTypeProperty); }
			set { SetValue(WebUrlTypeProperty, value); }
		}
	}
}
