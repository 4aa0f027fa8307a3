/*
 * Builds bottom-sheet content for choosing a time or duration, passing every input to a
 * TimePickerPresenterViewModel whose values the markup's picker columns and caption bind to.
 */
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels;
using System;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TimePickerPresenter : ContentView, IBottomSheetControl
    {
        public TimePickerPresenter(
            string title,
            TimeSpan time,
            TimeInputType timeInputType = TimeInputType.Time12Hours,
            TimeSpan? durationRangeStart = null,
            TimeSpan? durationRangeEnd = null,
            string doneButtonTitle = null)
        {
            InitializeComponent();
            // The XAML bindings resolve against this view model, with the range bounds null unless
            // given.
            BindingContext = new TimePickerPresenterViewModel(
                title,
                time,
                timeInputType,
                durationRangeStart,
                durationRangeEnd,
                doneButtonTitle);
        }

        /// <summary>
        /// Throws InvalidCastException if BindingContext is later replaced by an unrelated type.
        /// </summary>
        public BottomSheetControlViewModel ViewModel => (BottomSheetControlViewModel)BindingContext;
    }
}
