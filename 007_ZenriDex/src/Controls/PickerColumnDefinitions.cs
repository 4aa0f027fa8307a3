/*
 * Observable list of columns, each column its own list of items; PickerView keeps its columns
 * here.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ZenriDex.Controls
{
    public class PickerColumnDefinitions<T> : ObservableCollection<IList<T>>
    {
        public PickerColumnDefinitions()
        {
        }
    }
}
