// The app's resource ids (what Resource.designer.cs holds in the Android build) that the code names.
namespace Obrobex.Droid
{
    public partial class Resource
    {
        public partial class Color
        {
            public const int MedAndPurple = 2131099648;
        }

        public partial class Drawable
        {
            public const int ic_menu_notification = 2131230720;
        }

        public partial class Layout
        {
            public const int Tabbar = 2131492864;
            public const int Toolbar = 2131492865;
        }
    }
}
