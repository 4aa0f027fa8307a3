// The library's resource ids (what Resource.designer.cs holds in the Android build): the layouts the
// brand apps' launch screens and activities name.
namespace ZenriDex.Droid
{
    public partial class Resource
    {
        public partial class Layout
        {
            public const int activity_splash_screen = 2131492864;
            public const int splashscreen = 2131492865;
            public const int Tabbar = 2131492866;
            public const int Toolbar = 2131492867;
        }
    }
}
