/*
 * The video view family's base name; WebRTCVideoView declares its play and stop command
 * properties under it.
 */
using Xamarin.Forms;

namespace ZenriDex.Controls
{
    public class CustomVideoView : View
    {
    }
}
