/*
 * What an alert dialog shows: title, text (plain or formatted), button texts, whether it has a
 * cancel button (by default only a confirmation has one), whether OK is destructive (drawn red)
 * and whether the user must answer.
 */
using Xamarin.Forms;

namespace ZenriDex.Controls.UserDialogsControl
{
    public class UserDialogAlertConfig
    {
        public enum AlertTypeConfig
        {
            Alert,
            Confirmation
        }

        private bool? isCancelVisible;

        public AlertTypeConfig AlertType { get; set; }
        public string Title { get; set; }
        public string Info { get; set; }
        public FormattedString FormatedInfo { get; set; }
        public string OKText { get; set; }
        public string CancelText { get; set; }
        public bool IsDestructive { get; set; }
        public bool IsInteraction { get; set; }

        public bool IsCancelVisible
        {
            get => isCancelVisible ?? AlertType == AlertTypeConfig.Confirmation;
            set => isCancelVisible = value;
        }
    }
}
