/*
 * The constructor replaces each missing date with a default and wires DoneCommand; the properties
 * then hold the sheet's state until done.
 */
using System;
using Xamarin.Forms;

namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels
{
    // A calendar between MinimumDate and MaximumDate; done returns SelectedDate.
    public class CalendarPresenterViewModel : BottomSheetControlViewModel
    {
        public CalendarPresenterViewModel(string title, DateTime? currentDate, DateTime? minDate, DateTime? maxDate)
            : base(title, true, true)
        {
            // No minimum or maximum leaves that side open through DateTime.MinValue or MaxValue.
            SelectedDate = currentDate ?? DateTime.Today;
            MinimumDate = minDate ?? DateTime.MinValue;
            MaximumDate = maxDate ?? DateTime.MaxValue;
            // SelectedDate is read at tap time; nothing here clamps it between the bounds.
            DoneCommand = new Command(() => SelectedAction?.Invoke(SelectedDate));
        }

        public DateTime SelectedDate { get; set; }
        public DateTime MinimumDate { get; set; }
        public DateTime MaximumDate { get; set; }
    }
}
