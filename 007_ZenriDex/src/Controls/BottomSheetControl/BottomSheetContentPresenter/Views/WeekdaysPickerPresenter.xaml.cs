/*
 * Creates the weekday picker sheet from its compiled XAML, then sets a new view model built from
 * the title and preselected days as the binding context for the seven day toggles.
 */
using System.Collections.Generic;
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WeekdaysPickerPresenter : ContentView, IBottomSheetControl
    {
        public WeekdaysPickerPresenter(string title, List<int> selectedDays)
        {
            InitializeComponent();

            BindingContext = new WeekdaysPickerPresenterViewModel(title, selectedDays);
        }

        /// <summary>
        /// This is a direct cast, so reading it throws InvalidCastException if BindingContext was
        /// replaced with an object that is not a BottomSheetControlViewModel.
        /// </summary>
        public BottomSheetControlViewModel ViewModel => (BottomSheetControlViewModel)BindingContext;
    }
}
