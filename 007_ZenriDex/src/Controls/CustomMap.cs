/*
 * The map of the location pages; it adds nothing to Map.
 */
using Xamarin.Forms.Maps;

namespace ZenriDex.Controls
{
    public class CustomMap : Map
    {
    }
}
