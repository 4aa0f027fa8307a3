// Stand-in for the LibVLCSharp.Forms library (Android renderer set-up): no video view is drawn
// natively here, so there is no renderer to register.
namespace LibVLCSharp.Forms.Shared
{
    public static class LibVLCSharpFormsRenderer
    {
        public static void Init()
        {
        }
    }
}
