using System.Collections;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels
{
    // A list of BottomSheetModel items with a check mark on the selected one. With the done
    // button shown, done returns the checked item; without it, a tap returns the tapped item.
    public class PickerPresenterViewModel : BottomSheetControlViewModel
    {
        public PickerPresenterViewModel(string title, IList listItems, string doneButtonTitle, bool shouldTintIcon, bool saveVisible)
            : base(title, saveVisible, true, doneButtonTitle: doneButtonTitle)
        {
            PickerItems = listItems;
            ShouldTintIcon = shouldTintIcon;
            SelectedItemCommand = new Command<BottomSheetModel>(OnItemSelected);
            DoneCommand = new Command(() => SelectedAction?.Invoke(PickerItems.OfType<BottomSheetModel>().FirstOrDefault(item => item.SelectedIconVisibility)));
        }

        public IList PickerItems { get; }
        public bool ShouldTintIcon { get; }
        public ICommand SelectedItemCommand { get; }

        private void OnItemSelected(BottomSheetModel selectedItem)
        {
            foreach (var item in PickerItems.OfType<BottomSheetModel>())
            {
                item.SelectedIconVisibility = item == selectedItem;
            }

            if (!DoneVisibility)
            {
                SelectedAction?.Invoke(selectedItem);
            }
        }
    }
}
