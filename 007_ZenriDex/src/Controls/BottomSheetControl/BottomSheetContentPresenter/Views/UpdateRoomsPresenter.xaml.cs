/*
 * A bottom-sheet content view with one text entry; the constructor builds its view model from the
 * titles, name and icon, then sets the entry's length limit, keyboard, placeholder and cursor.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using ZenriDex.Data.Configuration;

using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels;

namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UpdateRoomsPresenter : ContentView, IBottomSheetControl
    {
        /// <summary>
        /// The cast fails if BindingContext is later replaced with another type.
        /// </summary>
        public BottomSheetControlViewModel ViewModel => (UpdateRoomsPresenterViewModel)BindingContext;

        public UpdateRoomsPresenter(string title, string name, string icon, int maxLength = 0, string doneButtonTitle = null, string cancelButtonTitle = null, string placeholder = null, string caption = null, Keyboard keyboard = null)
        {
            InitializeComponent();
            BindingContext = new UpdateRoomsPresenterViewModel(title, name, icon, doneButtonTitle, cancelButtonTitle);

            // A maxLength of 0 falls back to the configured "rule_name_character_limit"; maxLength
            // 30 yields "30".
            var character_limit = maxLength == 0 ? DependencyService.Get<IConfigurationService>().GetApplicationConfigurationValue("rule_name_character_limit") : maxLength.ToString();

            if (!string.IsNullOrEmpty(character_limit))
            {
                // short.Parse throws if the value is not a whole number within short range.
                entry.MaxLength = short.Parse(character_limit);
            }

            entry.Keyboard = keyboard ?? Keyboard.Default;

            if (!string.IsNullOrEmpty(placeholder))
            {
                entry.Placeholder = placeholder;
            }

            //Move the cursor to the end of the text
            if (!string.IsNullOrEmpty(name))
            {
                // For example, a name of "Kitchen" puts the cursor at 7.
                entry.CursorPosition = name.Length;
            }
        }
    }
}
