/*
 * The constructor seeds Name, places the cursor and wires two commands that act on Name:
 * ClearEntryCommand empties it and DoneCommand reads it when tapped.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels
{
    // One text entry under a caption; done returns the entered Name.
    public class EntryPresenterViewModel : BottomSheetControlViewModel
    {
        public EntryPresenterViewModel(string title, string name, string doneButtonTitle, string cancelButtonTitle, string placeholder, string caption)
            : base(title, true, true, doneButtonTitle: doneButtonTitle)
        {
            Name = name;
            // The cursor starts after the last character, e.g. 4 for "Hall"; a null name gives 0.
            CursorPosition = name?.Length ?? 0;
            PlaceholderText = placeholder;
            Caption = caption;
            ClearEntryCommand = new Command(() => Name = string.Empty);
            DoneCommand = new Command(() => SelectedAction?.Invoke(Name));
        }

        public string Name { get; set; }
        public int CursorPosition { get; set; }
        public string PlaceholderText { get; }
        public string Caption { get; }
        public ICommand ClearEntryCommand { get; }
    }
}
