/*
 * Builds the bottom-sheet view and gives it its own ScenePostCreatePickerViewModel as
 * BindingContext, which the markup's favourite and create-rule bindings resolve against.
 */
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels;
using Xamarin.Forms;

namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views
{
    public partial class ScenePostCreatePicker : ContentView, IBottomSheetControl
    {
        public BottomSheetControlViewModel ViewModel
        {
            // The hard cast throws if BindingContext is later replaced by an object of another
            // type.
            get { return (ScenePostCreatePickerViewModel)BindingContext; }
        }

        public ScenePostCreatePicker(string title, string sceneId, int maxLength = 0, string doneButtonTitle = null, string cancelButtonTitle = null, string placeholder = null, string caption = null, Keyboard keyboard = null)
        {
            InitializeComponent();
            // Only title and sceneId reach the view model.
            BindingContext = new ScenePostCreatePickerViewModel(title, sceneId, true, false);
        }
    }
}
