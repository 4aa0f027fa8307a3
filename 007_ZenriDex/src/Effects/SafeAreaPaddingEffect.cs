/*
 * Routes by id to a platform effect; the class itself holds no padding logic.
 */
using Xamarin.Forms;

namespace ZenriDex.Effects
{
    //https://github.com/xamarin/Xamarin.Forms/issues/8026
    public class SafeAreaPaddingEffect : Xamarin.Forms.RoutingEffect
    {
        /// <summary>
        /// This id differs from the "All" variant, so each class resolves to its own platform
        /// effect.
        /// </summary>
        public SafeAreaPaddingEffect() : base("ZenriDex.SafeAreaPaddingEffect") { }
    }
}
