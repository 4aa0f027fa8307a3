/*
 * Bottom-sheet content view that builds its view model from the given id and selected dim level,
 * then passes each slider move on to that view model.
 */
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DimLevelPickerPresenter : ContentView, IBottomSheetControl
    {
        public DimLevelPickerPresenter(string dalrofenId, string selectDimLevel)
        {
            InitializeComponent();

            // ViewModel casts this object, so it must be assignable to BottomSheetControlViewModel
            // or that getter throws.
            BindingContext = new DimLevelPickerPresenterViewModel(dalrofenId, selectDimLevel);
        }

        public BottomSheetControlViewModel ViewModel => (BottomSheetControlViewModel) BindingContext;

        /// <summary>
        /// Passes the slider's current Value rather than the event's NewValue.
        /// </summary>
        private void SliderValueChanged(object sender, ValueChangedEventArgs e)
        {
            ((DimLevelPickerPresenterViewModel) BindingContext).SliderValueChanged(slider.Value);

        }
    }
}
