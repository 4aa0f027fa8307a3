/*
 * Extension methods the pages and view models call on strings, pages, lists and formatted text.
 */
using System.Collections;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace ZenriDex.Helper
{
    public static class HelperExtensions
    {
        /// <summary>
        /// The localized text of a resource key.
        /// </summary>
        public static string Translate(this string key) => Helper.GetLocalizedString(key);

        public static string Localize(this string key) => Helper.GetLocalizedString(key);

        /// <summary>
        /// The image of that file name, e.g. "hint.svg".
        /// </summary>
        public static ImageSource ToImgSrc(this string imageName) => Helper.GetSvgImageSource(imageName);

        /// <summary>
        /// The page a container shows: a flyout's detail or a tabbed page's current tab, down to
        /// the first page that is neither (a NavigationPage is returned as it is).
        /// </summary>
        public static Page GetCurrentPage(this Page page)
        {
            switch (page)
            {
                case FlyoutPage flyoutPage:
                    return flyoutPage.Detail.GetCurrentPage();
                case TabbedPage tabbedPage when tabbedPage.CurrentPage != null:
                    return tabbedPage.CurrentPage.GetCurrentPage();
                default:
                    return page;
            }
        }

        /// <summary>
        /// NameScope implements RegisterName only explicitly.
        /// </summary>
        public static void RegisterName(this NameScope nameScope, string name, object scopedElement)
            => ((INameScope)nameScope).RegisterName(name, scopedElement);

        /// <summary>
        /// Moves the item at oldIndex to newIndex of a list that has no Move of its own.
        /// </summary>
        public static void Move(this IList list, int oldIndex, int newIndex)
        {
            if (oldIndex == newIndex)
            {
                return;
            }
            var item = list[oldIndex];
            list.RemoveAt(oldIndex);
            list.Insert(newIndex, item);
        }
    }
}

namespace ZenriDex.Helper.Extensions
{
    public static class FormattedStringExtensions
    {
        /// <summary>
        /// True when some span has text.
        /// </summary>
        public static bool IsNotEmpty(this FormattedString formattedString)
        {
            if (formattedString?.Spans == null)
            {
                return false;
            }
            foreach (var span in formattedString.Spans)
            {
                if (!string.IsNullOrEmpty(span.Text))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
