/*
 * A navigation page that sets its own iOS modal presentation style when it is built, with or
 * without a root page. Tablets get full-screen presentation, and every other idiom gets a form
 * sheet.
 */
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using NavigationPage = Xamarin.Forms.NavigationPage;
using Page = Xamarin.Forms.Page;
namespace ZenriDex.Controls
{
    public class NavigationPageFormSheet : NavigationPage
    {
        public NavigationPageFormSheet() : base()
        {
            SetupPlatformSpecifics();
        }
        public NavigationPageFormSheet(Page root) : base(root)
        {
            SetupPlatformSpecifics();
        }
        /// <summary>
        /// Both constructors call this, so the style is in place before the page is pushed modally.
        /// </summary>
        void SetupPlatformSpecifics()
        {
            if (Device.Idiom == TargetIdiom.Tablet)
            {
                On<iOS>().SetModalPresentationStyle(UIModalPresentationStyle.FullScreen);
            }
            else
            {
                On<iOS>().SetModalPresentationStyle(UIModalPresentationStyle.FormSheet);
            }
        }
    }
}
