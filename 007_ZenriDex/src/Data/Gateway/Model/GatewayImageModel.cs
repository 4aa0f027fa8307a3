/*
 * Holds an image source together with a checksum string; nothing here computes or checks that
 * checksum.
 */
using Xamarin.Forms;

namespace ZenriDex.Data.Gateway.Model
{
    public class GatewayImageModel
    {
        public ImageSource ImageSource { get; set; }
        public string ImageChecksum { get; set; }
    }
}
