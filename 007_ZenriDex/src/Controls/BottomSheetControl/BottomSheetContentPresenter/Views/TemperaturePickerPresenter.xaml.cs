/*
 * Shows a temperature picker inside a bottom sheet, with all its values supplied by a view model
 * built from the range, step size, current selection and unit passed to the constructor.
 */
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemperaturePickerPresenter : ContentView, IBottomSheetControl
    {
        public TemperaturePickerPresenter(string title, double minValue, double maxValue,
            double thermostatStepSize, string thermostatSetPointTempSelected, string unit,
            string doneButtonTitle = null, string subtitle = null)
        {
            InitializeComponent();
            BindingContext = new TemperaturePickerPresenterViewModel(title, minValue, maxValue, thermostatStepSize,
                thermostatSetPointTempSelected, unit, doneButtonTitle, subtitle);
        }

        /// <summary>
        /// The cast assumes BindingContext still holds the constructor's view model; replacing it
        /// with another type makes this getter throw InvalidCastException.
        /// </summary>
        public BottomSheetControlViewModel ViewModel => (TemperaturePickerPresenterViewModel) BindingContext;
    }
}
