/*
 * Wraps a ProgressWebView in a grid with an activity indicator layered over it, and switches
 * between the two as navigation starts and ends. The standard Navigating and Navigated events and
 * the page-level PageNavigating, PageNavigated and PageError events all feed the same two states:
 * starting shows the running spinner and hides the page, while finishing or failing hides the
 * spinner and shows the page. Each handler forwards its event to this control's own Navigating or
 * Navigated event before toggling visibility, so a page error reaches subscribers as Navigated.
 * The Source property passes non-null values down to the inner web view.
 */
using PCLAppConfig;
using System;
using Xamarin.Forms;

namespace ZenriDex.Controls
{
    public class ProgressWebViewControl : Grid
    {
        ProgressWebView webview;

        ActivityIndicator activityIndicator;

        public ProgressWebViewControl()
        {
            webview = new ProgressWebView();
            activityIndicator = new ActivityIndicator();
            // Reads the spinner color from the main_app_color app setting as a hex string.
            activityIndicator.Color = Color.FromHex(ConfigurationManager.AppSettings["main_app_color"]);
            activityIndicator.BackgroundColor = Color.Transparent;
            activityIndicator.HorizontalOptions = LayoutOptions.Center;
            activityIndicator.VerticalOptions = LayoutOptions.Center;

            webview.Navigating += OnWebViewNavigating;
            webview.Navigated += OnWebViewNavigated;

            webview.PageNavigating += OnWebViewPageNavigating;
            webview.PageNavigated += OnWebViewPageNavigated;
            webview.PageError += OnWebViewPageError;

            Children.Add(webview);
            // Added after the web view, so the indicator is drawn on top and the web view stays at
            // Children[0], which OnSourcePropertyChanged relies on.
            Children.Add(activityIndicator);
        }

        static void OnSourcePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Finds the web view by its position rather than through the field; a null new value
            // leaves the previous source in place.
            View view = ((ProgressWebViewControl)bindable).Children[0];
            if (newValue != null)
            {
                ((WebView)view).Source = (WebViewSource)newValue;
            }
        }

        /// <summary>
        /// Registered with WebView as the declaring type and one-way binding, with a null default.
        /// </summary>
        public static readonly BindableProperty SourceProperty =
            BindableProperty.Create("Source", typeof(WebViewSource), typeof(WebView), default(WebViewSource), BindingMode.OneWay, propertyChanged: OnSourcePropertyChanged);

        public bool CanGoBack
        {
            get { return webview.CanGoBack; }
        }

        public void GoBack()
        {
            webview.GoBack();
        }

        public bool CanGoForward
        {
            get { return webview.CanGoForward; }
        }

        public void GoForward()
        {
            webview.GoForward();
        }


        /// <summary>
        /// The type converter lets markup set Source from a plain string.
        /// </summary>
        [TypeConverter(typeof(WebViewSourceTypeConverter))]
        public WebViewSource Source
        {
            get { return (WebViewSource)GetValue(SourceProperty); }
            set
            {
                SetValue(SourceProperty, value);
            }
        }

        /// <summary>
        /// The page a view model asks for; its url becomes the Source (headers are not sent).
        /// </summary>
        public static readonly BindableProperty WebRequestProperty =
            BindableProperty.Create("WebRequest", typeof(Code.Helpers.ProgressWebViewRequest), typeof(ProgressWebViewControl), null,
                propertyChanged: (bindable, oldValue, newValue) => ((ProgressWebViewControl)bindable).Source = ((Code.Helpers.ProgressWebViewRequest)newValue)?.url);

        public Code.Helpers.ProgressWebViewRequest WebRequest
        {
            get { return (Code.Helpers.ProgressWebViewRequest)GetValue(WebRequestProperty); }
            set { SetValue(WebRequestProperty, value); }
        }

        /// <summary>Run with the navigation's url each time a page has loaded.</summary>
        public static readonly BindableProperty PageLoadedCommandProperty =
            BindableProperty.Create("PageLoadedCommand", typeof(System.Windows.Input.ICommand), typeof(ProgressWebViewControl));

        public System.Windows.Input.ICommand PageLoadedCommand
        {
            get { return (System.Windows.Input.ICommand)GetValue(PageLoadedCommandProperty); }
            set { SetValue(PageLoadedCommandProperty, value); }
        }

        // The page's JavaScript function that the web view's renderer hands to JavaScriptCallbackCommand.
        public static readonly BindableProperty JavaScriptCallbackFunctionNameProperty =
            BindableProperty.Create("JavaScriptCallbackFunctionName", typeof(string), typeof(ProgressWebViewControl));

        public string JavaScriptCallbackFunctionName
        {
            get { return (string)GetValue(JavaScriptCallbackFunctionNameProperty); }
            set { SetValue(JavaScriptCallbackFunctionNameProperty, value); }
        }

        public static readonly BindableProperty JavaScriptCallbackCommandProperty =
            BindableProperty.Create("JavaScriptCallbackCommand", typeof(System.Windows.Input.ICommand), typeof(ProgressWebViewControl));

        public System.Windows.Input.ICommand JavaScriptCallbackCommand
        {
            get { return (System.Windows.Input.ICommand)GetValue(JavaScriptCallbackCommandProperty); }
            set { SetValue(JavaScriptCallbackCommandProperty, value); }
        }

        /// <summary>Links always open inside this web view; the flag states that for the page.</summary>
        public bool ShouldAlwaysStayInWebView { get; set; }

        public event EventHandler<WebNavigatedEventArgs> Navigated;

        public event EventHandler<WebNavigatingEventArgs> Navigating;

        void OnWebViewNavigated(object sender, WebNavigatedEventArgs e)
        {
            // Subscribers are notified before the spinner is hidden, and the sender they see is
            // the inner web view, not this control.
            if (Navigated != null)
                Navigated(sender, e);
            PageLoadedCommand?.Execute(e.Url);

            activityIndicator.IsVisible = false;
            activityIndicator.IsEnabled = false;
            activityIndicator.IsRunning = false;
            // The web view's visibility is always the opposite of the spinner's, so only one of
            // them shows at a time.
            webview.IsVisible = !activityIndicator.IsVisible;

        }

        void OnWebViewNavigating(object sender, WebNavigatingEventArgs e)
        {
            if (Navigating != null)
                Navigating(sender, e);
            if (e.Cancel)
                return;
            activityIndicator.IsVisible = true;
            activityIndicator.IsEnabled = true;
            activityIndicator.IsRunning = true;
            webview.IsVisible = !activityIndicator.IsVisible;
        }
        void OnWebViewPageNavigated(object sender, WebNavigatedEventArgs e)
        {
            if (Navigated != null)
                Navigated(sender, e);

            activityIndicator.IsVisible = false;
            activityIndicator.IsEnabled = false;
            activityIndicator.IsRunning = false;
            webview.IsVisible = !activityIndicator.IsVisible;

        }

        void OnWebViewPageNavigating(object sender, WebNavigatingEventArgs e)
        {
            if (Navigating != null)
                Navigating(sender, e);
            activityIndicator.IsVisible = true;
            activityIndicator.IsEnabled = true;
            activityIndicator.IsRunning = true;
            webview.IsVisible = !activityIndicator.IsVisible;
        }


        /// <summary>
        /// An error ends loading the same way as success and is reported through Navigated rather
        /// than a separate event.
        /// </summary>
        void OnWebViewPageError(object source, WebNavigatedEventArgs e)
        {
            if (Navigated != null)
                Navigated(source, e);

            activityIndicator.IsVisible = false;
            activityIndicator.IsEnabled = false;
            activityIndicator.IsRunning = false;
            webview.IsVisible = !activityIndicator.IsVisible;
        }
    }
}
