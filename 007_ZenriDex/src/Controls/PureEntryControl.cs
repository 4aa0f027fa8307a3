/*
 * An Entry subclass with no members beyond an empty constructor.
 */
using Xamarin.Forms;

namespace ZenriDex.Controls
{
    public class PureEntryControl : Entry
    {
        public PureEntryControl() : base()
        {
         
        }
    }
}
