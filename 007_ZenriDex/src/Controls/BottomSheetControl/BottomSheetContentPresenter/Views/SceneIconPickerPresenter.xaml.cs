/*
 * Bottom-sheet content view whose view model is built from the title, icon and button titles
 * passed to its constructor.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SceneIconPickerPresenter : ContentView, IBottomSheetControl
    {
        /// <summary>
        /// Casts the binding context on each read, so replacing BindingContext with another type
        /// makes this getter throw.
        /// </summary>
        public BottomSheetControlViewModel ViewModel => (ViewModels.SceneIconPickerPresenterViewModel)this.BindingContext;

        public SceneIconPickerPresenter(string title, string icon, int maxLength = 0, string doneButtonTitle = null, string cancelButtonTitle = null, string placeholder = null, string caption = null, Keyboard keyboard = null)
        {
            // Builds the XAML elements before the view model is assigned as their binding context.
            InitializeComponent();

            this.BindingContext = new ViewModels.SceneIconPickerPresenterViewModel(title, icon, doneButtonTitle, cancelButtonTitle);
        }

    }
}
