/*
 * A page that may turn to landscape: while it shows, the Android activity (BaseMainActivity)
 * unlocks rotation on its "allowLandScapePortrait" message and locks phones back to portrait on
 * "preventLandScape".
 */
using Xamarin.Forms;

namespace ZenriDex.Views
{
    public class BasePageSupportingLandscape : ContentPage
    {
    }
}
