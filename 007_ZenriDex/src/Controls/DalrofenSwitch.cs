/*
 * An empty Switch subclass that adds nothing; only its distinct type differs.
 */
using Xamarin.Forms;

namespace ZenriDex.Controls
{
    public class DalrofenSwitch : Switch
    {
        public DalrofenSwitch()
        {
        }
    }
}
