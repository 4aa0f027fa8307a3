/*
 * Presents a titled bottom sheet of string-valued items and lets the user mark one of them with a
 * selected icon. Toggling an item clears the mark from all other items and sets it on the toggled
 * one. Done then hands the first marked item to SelectedAction.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels
{
    public class ToggleableItemsPresenterViewModel : BottomSheetControlViewModel
    {
        private IList<BottomSheetModel<string>> _toggleableItems;

        public ICommand ToggleItemCommand { get; private set; }
        public IList<BottomSheetModel<string>> ToggleableItems
        {
            get => _toggleableItems;
            set => SetProperty(ref _toggleableItems, value);
        }

        public ToggleableItemsPresenterViewModel(string title, IList<BottomSheetModel<string>> toggleableItems) : base(title, true, true, false, null, null)
        {
            // A null list becomes an empty one, so both commands can query ToggleableItems without
            // null checks.
            ToggleableItems = toggleableItems ?? new List<BottomSheetModel<string>>();
            ToggleItemCommand = new Command(OnToggleItem);
            DoneCommand = new Command(OnDoneClicked);
        }

        private void OnDoneClicked(object obj)
        {
            // If no item is marked, FirstOrDefault yields null and SelectedAction receives null.
            var selectedItem = ToggleableItems.FirstOrDefault(x => x.SelectedIconVisibility);
            SelectedAction(selectedItem);
        }

        private void OnToggleItem(object obj)
        {
            // Arguments that are not a BottomSheetModel are ignored, and the current marks stay as
            // they are.
            if (obj is BottomSheetModel toggledItem)
            {
                // Unmarking every marked item first leaves the toggled item as the only marked
                // one. ToList is needed because ForEach is a List method.
                ToggleableItems.Where(s => s.SelectedIconVisibility).ToList().ForEach(item =>
                {
                    item.SelectedIconVisibility = false;
                });

                toggledItem.SelectedIconVisibility = true;
            }
        }
    }
}
