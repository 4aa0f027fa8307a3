/*
 * Extends the Forms web view with its own navigation events, which other code raises by calling
 * the Custom methods. Each method builds NewPage event arguments with no web source and a null URL
 * where none is given. It raises the event only when a handler is attached.
 */
using Xamarin.Forms;

namespace ZenriDex.Controls
{
    public delegate void ProgressWebNavigatingEventHandler(object source,
    WebNavigatingEventArgs e);

    public delegate void ProgressWebNavigatedEventHandler(object source,
    WebNavigatedEventArgs e);

    public delegate void ProgressWebErrorHandler(object source,
    WebNavigatedEventArgs e);

    public class ProgressWebView : WebView
    {
        public event ProgressWebNavigatingEventHandler PageNavigating;

        public event ProgressWebNavigatedEventHandler PageNavigated;

        public event ProgressWebErrorHandler PageError;

        public void CustomPageNavigating(string url)
        {
            if (PageNavigating != null)
            {
                // The URL is the only data passed on. A Cancel flag that a handler sets on these
                // arguments is not read here.
                PageNavigating(this, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, url));
            }
        }

        public void CustomPageNavigated(string url)
        {
            if (PageNavigated != null)
            {
                // Always reports Success for whatever URL the caller passes. No load result is
                // checked.
                PageNavigated(this, new WebNavigatedEventArgs(WebNavigationEvent.NewPage, null, url, WebNavigationResult.Success));
            }
        }

        public void CustomPageError()
        {
            if (PageError != null)
            {
                PageError(this, new WebNavigatedEventArgs(WebNavigationEvent.NewPage, null, null, WebNavigationResult.Failure));
            }
        }
    }
}
