/*
 * A bottom-sheet view that builds its own ValidatePasswordViewModel from the constructor's text
 * arguments and uses it as the binding context. It exposes that view model through ViewModel and
 * forwards the popup page's appearing and disappearing events to it.
 */
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ValidatePasswordPresenter : ContentView, IBottomSheetControlPageLifeCycle, IBottomSheetControl
    {
        public ValidatePasswordPresenter(string title, string name, string filename, int maxLength = 0, string doneButtonTitle = null, string cancelButtonTitle = null, string placeholder = null, string caption = null, Keyboard keyboard = null)
        {
            InitializeComponent();

            // The casts below rely on this object staying the binding context; replacing it with
            // another type makes them throw InvalidCastException.
            BindingContext = new ValidatePasswordViewModel(title, name, filename, doneButtonTitle, cancelButtonTitle, placeholder, caption);
        }

        public BottomSheetControlViewModel ViewModel
        {
            get { return (ValidatePasswordViewModel)BindingContext; }
        }

        /// <summary>
        /// The page and event arguments pass through unchanged.
        /// </summary>
        public void PopupPageOnAppearing(Page page, EventArgs eventArgs)
        {
            ((ValidatePasswordViewModel)BindingContext).OnViewModelActive(page, eventArgs);
        }

        public void PopupPageOnDisappearing(Page page, EventArgs eventArgs)
        {
            ((ValidatePasswordViewModel)BindingContext).OnViewModelInactive(page, eventArgs);
        }
    }
}
