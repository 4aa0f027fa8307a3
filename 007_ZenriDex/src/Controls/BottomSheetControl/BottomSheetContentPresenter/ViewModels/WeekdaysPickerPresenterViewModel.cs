/*
 * Tracks a set of weekdays chosen with seven check boxes and hands the chosen day numbers to
 * SelectedAction when Done is tapped. Days are numbered 1 for Monday through 7 for Sunday. The
 * setter of each day property keeps the shared days list in step with its flag. The constructor
 * pre-checks days through those same setters, so the list and the flags agree from the start.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels
{
    /// <summary>
    /// Model for Weekdays Presenter view
    /// </summary>
    public class WeekdaysPickerPresenterViewModel : BottomSheetControlViewModel
    {
        #region Private fields

        /// <summary>
        /// Created on first use. It holds day numbers in the order they were checked, not sorted,
        /// e.g. checking Friday then Monday gives 5, 1, and a day never appears twice.
        /// </summary>
        List<int> days;

        bool mondayChecked;
        bool tuesdayChecked;
        bool wednesdayChecked;
        bool thursdayChecked;
        bool fridayChecked;
        bool saturdayChecked;
        bool sundayChecked;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="T:ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels.WeekdaysPickerPresenterViewModel"/> class.
        /// </summary>
        /// <param name="title">Title.</param>
        /// <param name="selectedDays">Selected days.</param>
        public WeekdaysPickerPresenterViewModel(string title, List<int> selectedDays) : base(title, true, true)
        {
            // Done is always executable; an empty selection is simply not reported.
            DoneCommand = new Command(OnDoneClicked);

            // Null or empty input leaves every day unchecked and days null.
            if (selectedDays?.Count > 0)
            {
                PopulateSelectedDays(selectedDays);
            }
        }

        #endregion

        #region Public properties      

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="T:ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels.WeekdaysPickerPresenterViewModel"/>
        /// is monday checked.
        /// </summary>
        /// <value><c>true</c> if is monday checked; otherwise, <c>false</c>.</value>
        public bool MondayChecked
        {
            get => mondayChecked;
            set
            {
                // The list is updated even when the flag doesn't change; the Contains checks in
                // AddToDaysList and RemoveFromDaysList leave the list as it is on a repeat.
                SetProperty(ref mondayChecked, value);

                if (value)
                    AddToDaysList(1);
                else
                    RemoveFromDaysList(1);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="T:ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels.WeekdaysPickerPresenterViewModel"/>
        /// is tuesday checked.
        /// </summary>
        /// <value><c>true</c> if is tuesday checked; otherwise, <c>false</c>.</value>
        public bool TuesdayChecked
        {
            get => tuesdayChecked;
            set
            {
                // Same pattern as MondayChecked, with day number 2.
                SetProperty(ref tuesdayChecked, value);

                if (value)
                    AddToDaysList(2);
                else
                    RemoveFromDaysList(2);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="T:ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels.WeekdaysPickerPresenterViewModel"/>
        /// is wednesday checked.
        /// </summary>
        /// <value><c>true</c> if is wednesday checked; otherwise, <c>false</c>.</value>
        public bool WednesdayChecked
        {
            get => wednesdayChecked;
            set
            {
                SetProperty(ref wednesdayChecked, value);

                if (value)
                    AddToDaysList(3);
                else
                    RemoveFromDaysList(3);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="T:ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels.WeekdaysPickerPresenterViewModel"/>
        /// is thursday checked.
        /// </summary>
        /// <value><c>true</c> if is thursday checked; otherwise, <c>false</c>.</value>
        public bool ThursdayChecked
        {
            get => thursdayChecked;
            set
            {
                SetProperty(ref thursdayChecked, value);

                if (value)
                    AddToDaysList(4);
                else
                    RemoveFromDaysList(4);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="T:ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels.WeekdaysPickerPresenterViewModel"/>
        /// is friday checked.
        /// </summary>
        /// <value><c>true</c> if is friday checked; otherwise, <c>false</c>.</value>
        public bool FridayChecked
        {
            get => fridayChecked;
            set
            {
                SetProperty(ref fridayChecked, value);

                if (value)
                    AddToDaysList(5);
                else
                    RemoveFromDaysList(5);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="T:ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels.WeekdaysPickerPresenterViewModel"/>
        /// is saturday checked.
        /// </summary>
        /// <value><c>true</c> if is saturday checked; otherwise, <c>false</c>.</value>
        public bool SaturdayChecked
        {
            get => saturdayChecked;
            set
            {
                SetProperty(ref saturdayChecked, value);

                if (value)
                    AddToDaysList(6);
                else
                    RemoveFromDaysList(6);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="T:ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels.WeekdaysPickerPresenterViewModel"/>
        /// is sunday checked.
        /// </summary>
        /// <value><c>true</c> if is sunday checked; otherwise, <c>false</c>.</value>
        public bool SundayChecked
        {
            get => sundayChecked;
            set
            {
                SetProperty(ref sundayChecked, value);

                if (value)
                    AddToDaysList(7);
                else
                    RemoveFromDaysList(7);
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Adds to days list.
        /// </summary>
        /// <param name="dayNumber">Day number.</param>
        void AddToDaysList(int dayNumber)
        {
            // Lazily creates the list so the first checked day can be stored.
            if (days == null)
                days = new List<int>();

            if (!days.Contains(dayNumber))
                days.Add(dayNumber);
        }

        /// <summary>
        /// Removes from days list.
        /// </summary>
        /// <param name="dayNumber">Day number.</param>
        void RemoveFromDaysList(int dayNumber)
        {
            // Also creates the list, so unchecking before any check leaves an empty list rather
            // than null.
            if (days == null)
                days = new List<int>();

            if (days.Contains(dayNumber))
                days.Remove(dayNumber);
        }

        /// <summary>
        /// Populates the selected days.
        /// </summary>
        /// <returns>The selected days.</returns>
        /// <param name="selectedDays">Selected days.</param>
        void PopulateSelectedDays(List<int> selectedDays)
        {
            foreach (var day in selectedDays)
            {
                // Numbers outside 1 to 7 are ignored; a duplicate sets the same flag twice and
                // still adds only one entry.
                switch (day)
                {
                    case 1:
                        MondayChecked = true;
                        break;
                    case 2:
                        TuesdayChecked = true;
                        break;
                    case 3:
                        WednesdayChecked = true;
                        break;
                    case 4:
                        ThursdayChecked = true;
                        break;
                    case 5:
                        FridayChecked = true;
                        break;
                    case 6:
                        SaturdayChecked = true;
                        break;
                    case 7:
                        SundayChecked = true;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Raises the done clicked event.
        /// </summary>
        /// <param name="obj">Object.</param>
        void OnDoneClicked(object obj)
        {
            // Nothing is reported when no day is checked, so the caller never receives an empty
            // list from this sheet.
            if (days?.Count > 0)
                SelectedAction?.Invoke(days);
        }

        #endregion
    }
}
