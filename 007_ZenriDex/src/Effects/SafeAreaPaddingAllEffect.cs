/*
 * Routes by id to a platform effect; the class itself holds no padding logic.
 */
using Xamarin.Forms;


namespace ZenriDex.Effects
{
    //https://github.com/xamarin/Xamarin.Forms/issues/8026
    public class SafeAreaPaddingAllEffect : Xamarin.Forms.RoutingEffect
    {
        public SafeAreaPaddingAllEffect() : base("ZenriDex.SafeAreaPaddingAllEffect") { }
    }
}
