/*
 * Defines two attached properties that expose web-view cookie operations as delegates: one clears
 * cookies, one fetches a cookie value from two strings. Both are OneWayToSource, so a delegate set
 * on the view flows out to the bound source property. When either property's default is first
 * created, a WebViewCookieEffect is attached to the view.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using Xamarin.Forms;

namespace ZenriDex.Views.WebView
{
    public static class Attached
    {
        /// <summary>
        /// Default is produced lazily by DefaultValueCreator, which also attaches the effect.
        /// </summary>
        public static readonly BindableProperty ClearWebViewCookiesProperty =
            BindableProperty.CreateAttached(
                "ClearWebViewCookies",
                typeof(Func<Task>),
                typeof(Attached),
                null,
                BindingMode.OneWayToSource,
                null,
                null,
                null,
                null,
                DefaultValueCreator);

        public static readonly BindableProperty GetWebViewCookieProperty =
            BindableProperty.CreateAttached(
                "GetWebViewCookie",
                typeof(Func<string, string, Task<string>>),
                typeof(Attached),
                null,
                BindingMode.OneWayToSource,
                null,
                null,
                null,
                null,
                DefaultValueCreator);

        public static Func<Task> GetClearWebViewCookies(BindableObject view) => (Func<Task>)view.GetValue(ClearWebViewCookiesProperty);
        public static Func<string, string, Task<string>> GetGetWebViewCookie(BindableObject view) => (Func<string, string, Task<string>>)view.GetValue(GetWebViewCookieProperty);
        public static void SetClearWebViewCookies(BindableObject view, Func<Task> value) => view.SetValue(ClearWebViewCookiesProperty, value);
        public static void SetGetWebViewCookie(BindableObject view, Func<string, string, Task<string>> value) => view.SetValue(GetWebViewCookieProperty, value);

        /// <summary>
        /// Always returns null; its job is attaching the effect as a side effect.
        /// </summary>
        private static object DefaultValueCreator(BindableObject bindable)
        {
            // Bindables that are not Views get no effect.
            if (!(bindable is View view))
                return null;

            // Both properties share this creator, so using both on one view would otherwise add
            // two effects.
            if (view.Effects.OfType<WebViewCookieEffect>().Any())
                return null;

            view.Effects.Add(new WebViewCookieEffect());
            return null;
        }
    }
}
