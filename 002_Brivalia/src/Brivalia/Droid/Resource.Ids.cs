// The app's resource ids (what Resource.designer.cs holds in the Android build) that the code names
// beyond the designer pieces beside this file.
namespace Brivalia.Droid
{
    public partial class Resource
    {
        public partial class Color
        {
            public const int ColorFormNaviC1 = 2131099648;
        }

        public partial class Drawable
        {
            public const int rocfirebaseicon = 2131230720;
        }

        public partial class Id
        {
            public const int button_smartmode_active = 2131296256;
            public const int button_smartmode_armed = 2131296257;
            public const int button_smartmode_night = 2131296258;
            public const int button_smartmode_off = 2131296259;
            public const int button_smartmode_update = 2131296260;
            public const int widget_message = 2131296261;
            public const int widget_smartmodes = 2131296262;
            public const int widget_text = 2131296263;
            public const int widget_title = 2131296264;
        }

        public partial class Layout
        {
            public const int app_bar_layout = 2131492864;
            public const int appwidget = 2131492865;
            public const int toolbarLayout = 2131492866;
        }

        public partial class Mipmap
        {
            public const int ic_armed = 2131623936;
            public const int ic_armed_active = 2131623937;
            public const int ic_home = 2131623938;
            public const int ic_home_active = 2131623939;
            public const int ic_night = 2131623940;
            public const int ic_night_active = 2131623941;
            public const int ic_off = 2131623942;
            public const int ic_off_active = 2131623943;
            public const int icon = 2131623944;
        }
    }
}
