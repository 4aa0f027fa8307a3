/*
 * The view cell of the plain list pages; it adds nothing to ViewCell.
 */
using Xamarin.Forms;

namespace ZenriDex.Controls
{
    public class CustomViewCell : ViewCell
    {
    }
}
