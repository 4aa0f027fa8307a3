/*
 * Lays out a horizontal row of picker columns from a bound list. Setting ColumnDefinitions
 * rebuilds ItemsList. Each entry that is itself a list becomes a column of PickerModel items, and
 * any other value becomes a single-item column. SetupPickerView then creates one child per column:
 * a Label for one item, a CustomPickerView for more, and nothing for an empty column.
 * ColumnSelectedIndex carries one index per child in both directions. Pickers write it back when
 * their selection changes, and a new array pushes its indexes into the pickers. The
 * isIndexBeingInitialized flag stops those two directions from feeding each other.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace ZenriDex.Controls
{
    public class PickerView : StackLayout
    {
        /// <summary>
        /// Only a non-null IList value triggers a rebuild. A null value leaves the current columns
        /// and children in place.
        /// </summary>
        public static readonly BindableProperty ColumnDefinitionsProperty =
            BindableProperty.Create(nameof(ColumnDefinitions), typeof(IList), typeof(PickerView), null,
                BindingMode.TwoWay, propertyChanged: OnColumnDefinitionChanged);

        public PickerColumnDefinitions<PickerModel> ItemsList { get; }

        public IList ColumnDefinitions
        {
            get => (IList)GetValue(ColumnDefinitionsProperty);
            set => SetValue(ColumnDefinitionsProperty, value);
        }

        private static void OnColumnDefinitionChanged(
            BindableObject bindable,
            object oldValue,
            object newValue)
        {
            var pickerView = bindable as PickerView;
            if (pickerView != null)
            {
                if (newValue is IList ColumnList)
                {
                    // The rebuild starts from empty, so old columns never mix with new ones. For
                    // example, [["1","2","3"], ":", ["00","30"]] gives three columns holding 3, 1
                    // and 2 items, and these become a picker, a label and a picker.
                    pickerView.ItemsList.Clear();

                    for (int index = 0; index < ColumnList.Count; index++)
                    {
                        object list = ColumnList[index];

                        if (list is IList iList)
                        {
                            pickerView.ItemsList.Add(
                            new ObservableCollection<PickerModel>(iList.Cast<object>().Select(s => new PickerModel{ Key = s.ToString(), Tag = s}).ToList()));
                        }
                        else
                        {
                            var stringList = new ObservableCollection<PickerModel>
                            {
                                new PickerModel{Key = list.ToString(), Tag = list}
                            };
                            pickerView.ItemsList.Add(stringList);
                        }
                    }
                    pickerView.SetupPickerView();
                }
            }
        }

        /// <summary>
        /// The array holds one index per child, not per column, and label children get 0. For the
        /// example above, [2, 0, 1] selects "3" and "30".
        /// </summary>
        public static readonly BindableProperty ColumnSelectedIndexProperty =
            BindableProperty.Create(nameof(ColumnSelectedIndex), typeof(int[]), typeof(PickerView), null, 
                BindingMode.TwoWay, propertyChanged: OnColumnSelectedIndexChanged);

        public int[] ColumnSelectedIndex
        {
            get => (int[])GetValue(ColumnSelectedIndexProperty);
            set => SetValue(ColumnSelectedIndexProperty, value);
        }

        /// <summary>
        /// Set only while SetupIndexes assigns picker indexes, so the SelectedIndexChanged events
        /// fired then do not write a partial array back into ColumnSelectedIndex.
        /// </summary>
        private bool isIndexBeingInitialized;

        private static void OnColumnSelectedIndexChanged(
            BindableObject bindable,
            object oldValue,
            object newValue)
        {
            var pickerView = bindable as PickerView;
            if (pickerView != null && newValue is int[])
            {
                pickerView.SetupIndexes();
            }
        }

        public PickerView()
        {
            ItemsList = new PickerColumnDefinitions<PickerModel>();
            Orientation = StackOrientation.Horizontal;
            // Adds a 10-unit gap between columns on Android and none on other platforms.
            Spacing = Device.RuntimePlatform == "Android" ? 10 : 0;
            SetupPickerView();
            SetupFonts();
        }

        private void SetupPickerView()
        {
            // Handlers are detached before the children are cleared, so removed pickers stop
            // reporting into this view.
            if (Children.Any())
            {
                Children.OfType<CustomPickerView>().ForEach(f =>
                {
                    f.SelectedIndexChanged -= CustomPickerView_SelectedIndexChanged;
                });
                Children.Clear();
            }

            foreach (var items in ItemsList)
            {
                // A column with no items adds no child. After that, child positions no longer line
                // up with column positions, and the child count is smaller than the column count.
                if (items != null && items.Count == 1)
                {
                    var label = new Label
                    {
                        Style = GetLabelStyle(),
                        HorizontalOptions = LayoutOptions.Center,
                        VerticalOptions = LayoutOptions.Center,
                        Text = items.FirstOrDefault().Key
                    };
                    Children.Add(label);
                }
                else if (items != null && items.Count > 1)
                {
                    var picker = new CustomPickerView
                    {
                        Style = GetPickerStyle(),
                        HorizontalOptions = LayoutOptions.Center,
                        VerticalOptions = LayoutOptions.Center,
                        ItemsSource = items.Select(s => s.ToString()).ToList(),
                    };
                    picker.SelectedIndexChanged += CustomPickerView_SelectedIndexChanged;
                    Children.Add(picker);
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole index array from every child, not only the picker that changed, and
        /// assigns it as a new array. The binding and OnColumnSelectedIndexChanged therefore see a
        /// fresh value each time.
        /// </summary>
        private void CustomPickerView_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!isIndexBeingInitialized)
            {
                var listIndex = new int[Children.Count];
                for (int i = 0; i < Children.Count; i++)
                {
                    if (Children[i] is CustomPickerView customPickerView)
                    {
                        listIndex[i] = customPickerView.SelectedIndex;
                    }
                    else
                    {
                        listIndex[i] = 0;
                    }
                }

                ColumnSelectedIndex = listIndex;
            }
        }

        /// <summary>
        /// An array whose length differs from the child count is ignored as a whole. Labels are
        /// skipped, so their slots in the array have no effect.
        /// </summary>
        private void SetupIndexes()
        {
            if (!isIndexBeingInitialized)
            {
                var selectedIndex = ColumnSelectedIndex;
                if (selectedIndex != null && Children.Count == selectedIndex.Length)
                {
                    isIndexBeingInitialized = true;
                    for (int i = 0; i < Children.Count; i++)
                    {
                        if (Children[i] is CustomPickerView customPickerView)
                        {
                            customPickerView.SelectedIndex = selectedIndex[i];
                        }
                    }
                    isIndexBeingInitialized = false;
                }
            }
        }

        /// <summary>
        /// Reapplies the shared styles to any existing children. New children get the same styles
        /// when SetupPickerView creates them.
        /// </summary>
        private void SetupFonts()
        {
            foreach (var item in Children)
            {
                if (item is Label label)
                {
                    label.Style = GetLabelStyle();
                }
                else if (item is CustomPickerView customPickerView)
                {
                    customPickerView.Style = GetPickerStyle();
                }
            }
        }

        /// <summary>
        /// Both styles are looked up by key through the helper each time a child is created or
        /// restyled.
        /// </summary>
        private Style GetLabelStyle()
        {
            return Helper.Helper.GetStyle("BottomSheetPickerLabelStyle");
        }

        private Style GetPickerStyle()
        {
            return Helper.Helper.GetStyle("BottomSheetPickerStyle");
        }
    }
}
