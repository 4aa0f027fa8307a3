/*
 * View model for the update-account popup control, whose one command closes that popup and then
 * opens the edit-account page modally. The command is created once in the constructor and takes no
 * parameter into account.
 */
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Xamarin.Forms;
using ZenriDex.Controls;
using ZenriDex.Helper;
using ZenriDex.ViewModels;
using ZenriDex.Views.Settings;

namespace ZenriDex.Controls.UpdateAccountControl
{
    public class UpdateAccountControlViewModel : ViewModelBaseFody
    {
        // Public

        public ICommand EditAccountCommand { get; set; }

        public UpdateAccountControlViewModel()
        {
            EditAccountCommand = new Command(OpenEditAccountPage);
        }


        // Private

        private void OpenEditAccountPage(object obj)
        {
            // Closes the popup that hosts this control first, so the edit page opens with it no
            // longer shown.
            PopupHelper.ClosePopup<UpdateAccountControl>();
            Helper.Helper.LaunchModalPage(new EditAccountPage(true), true, false);
        }
    }
}
