/*
 * Plain Picker subclass; PickerView creates one for each multi-item column.
 */
using Xamarin.Forms;

namespace ZenriDex.Controls
{
    public class CustomPickerView : Picker
    {
        public CustomPickerView()
        {
        }
    }
}
