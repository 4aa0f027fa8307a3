/*
 * Shows a bottom-sheet view for creating a password. Its state lives in a
 * CreatePasswordPresenterViewModel, set as the binding context when the view is built, and the
 * hosting popup page's appearing and disappearing events are passed on to that view model.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreatePasswordPresenter : ContentView, IBottomSheetControlPageLifeCycle, IBottomSheetControl
    {
        /// <summary>
        /// Casts the binding context on every read, so it throws InvalidCastException if the
        /// context has been replaced by an object that is not a BottomSheetControlViewModel.
        /// </summary>
        public BottomSheetControlViewModel ViewModel => (BottomSheetControlViewModel) this.BindingContext;

        public CreatePasswordPresenter(string title, string name, int maxLength = 0, string doneButtonTitle = null, string cancelButtonTitle = null, string placeholder = null, string caption = null, Keyboard keyboard = null, Regex regex = null)
        {
            // Builds the XAML controls first, so the binding context set next flows down to
            // controls that already exist.
            this.InitializeComponent();
            this.BindingContext = (object) new CreatePasswordPresenterViewModel(title, name, doneButtonTitle, cancelButtonTitle, placeholder, caption, regex);
        }

        /// <summary>
        /// The direct cast assumes the binding context is still the view model set in the
        /// constructor; any other type throws.
        /// </summary>
        public void PopupPageOnAppearing(Page page, EventArgs eventArgs)
        {
            ((CreatePasswordPresenterViewModel) this.BindingContext).OnViewModelActive(page, eventArgs);
        }

        public void PopupPageOnDisappearing(Page page, EventArgs eventArgs)
        {
            ((CreatePasswordPresenterViewModel) this.BindingContext).OnViewModelInactive(page, eventArgs);
        }
    }
}
