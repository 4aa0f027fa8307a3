/*
 * A Label subclass with no members beyond an empty constructor.
 */
using Xamarin.Forms;

namespace ZenriDex.Controls
{
    public class MultilineLabel : Label
    {
        public MultilineLabel()
        {
        }
    }
}
