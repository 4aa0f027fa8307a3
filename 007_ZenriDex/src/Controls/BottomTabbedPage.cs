/*
 * An empty TabbedPage subclass that adds nothing; only its distinct type differs.
 */
using Xamarin.Forms;

namespace ZenriDex.Controls
{
    public class BottomTabbedPage : TabbedPage
    {
        public BottomTabbedPage()
        {
        }
    }
}
