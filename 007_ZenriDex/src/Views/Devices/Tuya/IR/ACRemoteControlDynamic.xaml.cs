/*
 * A Grid-derived view whose empty constructor adds no children or settings of its own.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Devices.Tuya.IR
{
    public partial class ACRemoteControlTesting : Grid
    {
        public ACRemoteControlTesting()
        {
        }
    }
}
