/*
 * An empty View subclass that adds nothing; only its distinct type differs.
 */
using Xamarin.Forms;

namespace ZenriDex.Controls
{
    public class VlcPlayerView : View
    {
        public VlcPlayerView()
        {
          
        }
    }
}
