/*
 * Declares a ViewCell subclass that adds no members or behavior of its own.
 */
using Xamarin.Forms;

namespace ZenriDex.Controls
{
    public class TransparentViewCell : ViewCell
    {
        public TransparentViewCell()
        {
        }
    }
}
