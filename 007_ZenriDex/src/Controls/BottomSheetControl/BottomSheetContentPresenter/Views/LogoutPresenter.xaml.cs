/*
 * Bottom-sheet content view that builds its own view model from a title and button-visibility
 * flags, then exposes it through the shared bottom-sheet interface.
 */
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LogoutPresenter : ContentView, IBottomSheetControl
    {
        public LogoutPresenter(string title, bool isDoneVisible, bool isCancelVisible)
        {
            InitializeComponent();

            // The title and visibility flags reach the XAML bindings only through this view model.
            BindingContext = new LogoutPresenterViewModel(title, isDoneVisible, isCancelVisible);
        }

        /// <summary>
        /// Throws InvalidCastException whenever BindingContext is not a
        /// BottomSheetControlViewModel.
        /// </summary>
        public BottomSheetControlViewModel ViewModel => (BottomSheetControlViewModel)BindingContext;
    }
}
