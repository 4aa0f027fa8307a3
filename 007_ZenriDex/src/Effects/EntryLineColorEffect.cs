/*
 * Attaching this makes Xamarin.Forms look up the platform effect exported under this id.
 */
using Xamarin.Forms;

namespace ZenriDex.Effects
{
    //https://stackoverflow.com/a/46182237
    public class EntryLineColorEffect : RoutingEffect
    {
        /// <summary>
        /// If no platform registers this exact id, Xamarin.Forms attaches a do-nothing effect.
        /// </summary>
        public EntryLineColorEffect() : base("ZenriDex.EntryLineColorEffect") { }
    }
}
