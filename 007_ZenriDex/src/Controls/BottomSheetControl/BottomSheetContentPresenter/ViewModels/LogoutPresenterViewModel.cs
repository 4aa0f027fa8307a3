using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels
{
    // The logout confirmation sheet: its button hands true back to the caller, who logs out.
    public class LogoutPresenterViewModel : BottomSheetControlViewModel
    {
        public LogoutPresenterViewModel(string title, bool isDoneVisible, bool isCancelVisible)
            : base(title, isDoneVisible, isCancelVisible)
        {
            Logout = new Command(() => SelectedAction?.Invoke(true));
        }

        public ICommand Logout { get; }
    }
}
