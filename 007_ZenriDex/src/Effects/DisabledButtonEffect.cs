/*
 * Shared-code handle that Xamarin.Forms resolves by id to a platform-registered effect.
 */
namespace ZenriDex.Effects
{
    public class DisabledButtonEffect : Xamarin.Forms.RoutingEffect
    {
        public DisabledButtonEffect() : base("ZenriDex.DisabledButtonEffect")
        {
        }
    }
}
