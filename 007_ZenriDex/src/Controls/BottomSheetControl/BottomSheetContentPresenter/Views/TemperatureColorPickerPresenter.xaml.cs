/*
 * Builds a bottom-sheet view for picking a colour temperature, passing the title, the optional
 * device and the starting temperature to a new view model that becomes its binding context.
 */
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels;
using ZenriDex.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemperatureColorPickerPresenter : ContentView, IBottomSheetControl
    {
        public TemperatureColorPickerPresenter(string title, DevicesWithMulEp devicesWithMulEp = null, int selectedColorTemp = 0)
        {
            InitializeComponent();

            BindingContext = new TemperatureColorPickerPresenterViewModel(title, devicesWithMulEp, selectedColorTemp);
        }
        /// <summary>
        /// Casts on every read, so it throws if BindingContext is later set to something that is
        /// not a BottomSheetControlViewModel.
        /// </summary>
        public BottomSheetControlViewModel ViewModel => (BottomSheetControlViewModel)BindingContext;

    }
}
