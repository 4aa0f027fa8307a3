using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels
{
    // The delete-account sheet: the user retypes the account's e-mail; the delete button is
    // enabled only when it matches (case-insensitive) and then hands true back to the caller.
    // A non-empty text that does not match shows the error line. The page sets OnEntryFocussed
    // and ClearEntryCommand.
    public class DeleteAccountPresenterViewModel : BottomSheetControlViewModel
    {
        readonly string email;

        public DeleteAccountPresenterViewModel(string title, bool isDoneVisible, bool isCancelVisible, string email)
            : base(title, isDoneVisible, isCancelVisible)
        {
            this.email = email;
            OnTextChanged = new Command<string>(OnEntryTextChanged);
            DeleteAccount = new Command(() => SelectedAction?.Invoke(true));
        }

        public ICommand OnTextChanged { get; }
        public ICommand OnEntryFocussed { get; set; }
        public ICommand ClearEntryCommand { get; set; }
        public ICommand DeleteAccount { get; }
        public bool ErrorTextVisible { get; set; }
        public bool DeleteButtonEnabled { get; set; }

        void OnEntryTextChanged(string text)
        {
            DeleteButtonEnabled = !string.IsNullOrEmpty(text) && string.Equals(text.Trim(), email, StringComparison.OrdinalIgnoreCase);
            ErrorTextVisible = !string.IsNullOrEmpty(text) && !DeleteButtonEnabled;
        }
    }
}
