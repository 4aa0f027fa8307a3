/*
 * Builds the mode-picker view for the bottom sheet; each constructor loads the XAML, then binds a
 * fresh view model made from the title and either a list of modes or one selected mode.
 */
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SmartModePickerPresenter : ContentView, IBottomSheetControl
    {
        public SmartModePickerPresenter(string title, IList<string> smartModes)
        {
            InitializeComponent();

            BindingContext = new SmartModePickerPresenterViewModel(title, smartModes);
        }

        public SmartModePickerPresenter(string title, string selectedSmartMode)
        {
            InitializeComponent();

            BindingContext = new SmartModePickerPresenterViewModel(title, selectedSmartMode);
        }

        /// <summary>
        /// Direct cast, so reading this throws if BindingContext is later set to an object of
        /// another type.
        /// </summary>
        public BottomSheetControlViewModel ViewModel => (BottomSheetControlViewModel)BindingContext;
    }
}
