/*
 * OnDone sets PwWrong on every tap, so a later valid entry clears the error; OnViewModelActive
 * resets the flag and the cursor each time the sheet becomes active, so a reopened sheet starts
 * clean.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels
{
    // One password entry; done hands the entered password back to the caller, an empty one shows
    // the error line instead. FileName names what the password opens.
    public class ValidatePasswordViewModel : BottomSheetControlViewModel
    {
        public ValidatePasswordViewModel(string title, string name, string fileName, string doneButtonTitle, string cancelButtonTitle, string placeholder, string caption)
            : base(title, true, true, doneButtonTitle: doneButtonTitle)
        {
            Name = name;
            FileName = fileName;
            PlaceholderText = placeholder;
            Caption = caption;
            ClearEntryCommand = new Command(() => Name = string.Empty);
            DoneCommand = new Command(OnDone);
        }

        public string Name { get; set; }
        public string FileName { get; }
        public int CursorPosition { get; set; }
        public string PlaceholderText { get; }
        public string Caption { get; }
        public bool PwWrong { get; set; }
        public ICommand ClearEntryCommand { get; }

        void OnDone()
        {
            // Only null or empty counts as wrong; a whitespace-only password passes and is handed
            // back as typed.
            PwWrong = string.IsNullOrEmpty(Name);
            if (!PwWrong)
                SelectedAction?.Invoke(Name);
        }

        public override void OnViewModelActive(Page sender, EventArgs eventArgs)
        {
            PwWrong = false;
            // The cursor goes after the last character of whatever Name holds, or to 0 when it is
            // null.
            CursorPosition = Name?.Length ?? 0;
        }
    }
}
