/*
 * A bottom-sheet content view that builds a LocationSettingsPresenterViewModel from its
 * constructor arguments, sets it as the binding context and returns it through the
 * IBottomSheetControl ViewModel property.
 */
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels;
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views;
using System.Collections;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LocationSettingsPresenter : ContentView, IBottomSheetControl
    {
        public LocationSettingsPresenter(string title, Data.Phone.Model.PhoneModel phoneModel, IList phoneModes, bool useDeviceDetailsVersion = false)
        {
            InitializeComponent();
            // The view model is created after InitializeComponent, so the XAML elements exist
            // before their bindings resolve.
            var locationSettingsPresenter = new ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels.LocationSettingsPresenterViewModel(title, phoneModel, phoneModes, useDeviceDetailsVersion);
            BindingContext = locationSettingsPresenter;
        }

        /// <summary>
        /// The cast runs on each read; any other BindingContext type throws InvalidCastException.
        /// </summary>
        public BottomSheetControlViewModel ViewModel => (ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels.LocationSettingsPresenterViewModel)BindingContext;
    }
}
