/*
 * Bindable item for a picker column. Key is the text shown, and ToString returns it so pickers
 * list it directly. Tag keeps the original value. Both setters raise a property change on every
 * assignment, even when the value is unchanged.
 */
using Xamarin.Forms;

namespace ZenriDex.Controls
{
    public class PickerModel : BindableObject
    {
        private string _key;

        public string Key
        {
            get => _key;
            set
            {
                _key = value;
                OnPropertyChanged(nameof(Key));
            }
        }

        private object _tag;

        public object Tag
        {
            get => _tag;
            set
            {
                _tag = value;
                OnPropertyChanged(nameof(Tag));
            }
        }

        public override string ToString()
        {
            return Key;
        }
    }
}
