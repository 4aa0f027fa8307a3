
/*
 * Backs a bottom sheet that shows a message with top and bottom text, a list of localized middle
 * lines, an icon and one button. The constructor fills every display property, and the button's
 * command reports true through SelectedAction.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;

using Xamarin.Forms;

namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels {
    public class MessageAcceptPresenterViewModel : BottomSheetControlViewModel {
        ObservableCollection<string> listOfText;
        public ICommand PressedButtonCommand { get; set; }
        public MessageAcceptPresenterViewModel(string bottomsheetTitle, string top, string[] keysForMiddleText, string botText, ImageSource icon, string buttonTitle, MessageControl.MessageType messageType, MessageControl.MessageLevelEnum messageLevel, Color buttonColor) :
            base(bottomsheetTitle, false, true) {
            PressedButtonCommand = new Command(OnDoneClicked);

            TopText = top;
            BotText = botText;
            MessageLevel = messageLevel;
            MessageStyle = messageType;
            IconSource = icon;
            ButtonTitle = buttonTitle;
            ButtonColor = buttonColor;
            ListOfText = new ObservableCollection<string>();
            // Each key becomes display text through Helper.GetLocalizedString, kept in array
            // order; an empty array leaves the list empty, and a null array throws here.
            foreach(var str in keysForMiddleText) {
                ListOfText.Add(Helper.Helper.GetLocalizedString(str));
            }
        }

        private void OnDoneClicked(object obj) {
            // Only true is ever sent, and nothing happens while SelectedAction is null.
            SelectedAction?.Invoke(true);
        }
        public string TopText { get; set; }
        public string BotText { get; set; }
        /// <summary>
        /// Unlike the auto-properties, which raise no change notification, ListOfText goes through
        /// SetProperty, so replacing the whole collection updates bindings.
        /// </summary>
        public ObservableCollection<string> ListOfText {
            get => listOfText;
            set => SetProperty(ref listOfText, value);
        }
        public string ButtonTitle { get; set; }
        public MessageControl.MessageLevelEnum MessageLevel { get; set; }
        public MessageControl.MessageType MessageStyle { get; set; }
        public ImageSource IconSource { get; set; }
        public Color ButtonColor { get; set; }
    }
}
