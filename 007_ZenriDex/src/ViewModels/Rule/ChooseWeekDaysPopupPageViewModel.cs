/*
 * Backs a popup for choosing weekdays, numbered 1 for Monday through 7 for Sunday. Each day's
 * checked flag keeps the private days list in step through its setter, and the constructor replays
 * any preselected days through those same setters. OK requires at least one day, closes the popup
 * and passes days to EventWeekDays subscribers. Cancel just closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Rule
{
    public class ChooseWeekDaysPopupPageViewModel : ViewModelBase
	{
        public delegate void EventHandler(List<int> days);
        public event EventHandler EventWeekDays;
        /// <summary>
        /// Null until a day is first checked or unchecked. It is always built here, never taken
        /// from the caller, so the caller's selectedDays list is not changed. Order follows the
        /// order days were checked and is not sorted; for example, checking Friday then Monday
        /// gives [5, 1].
        /// </summary>
        private List<int> days;

        /// <summary>
        /// Preselected values outside 1 to 7 are ignored, and duplicates are added only once. An
        /// empty or null list leaves every day unchecked.
        /// </summary>
        public ChooseWeekDaysPopupPageViewModel(List<int> selectedDays)
        {            
            OKCommand = new Command(OnOkClicked);
            CancelCommand = new Command(OnCancelClicked);

            if (selectedDays?.Count > 0)
            {
                PopulateSelectedDays(selectedDays);
            }        
        }

        /// <summary>
        /// Both lifecycle overrides only forward to the base class.
        /// </summary>
        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
        }

        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactiveAsync(sender, eventArgs);
        }

        public ICommand OKCommand { get; }
        public ICommand CancelCommand { get; }

        private bool mondayChecked;
        /// <summary>
        /// Each day property follows this pattern: store the flag, then add or remove that day's
        /// number from days.
        /// </summary>
        public bool MondayChecked
        {
            get { return mondayChecked; }
            set {
                SetProperty(ref mondayChecked, value);
                if (value)
				{
                    AddToDaysList(1);
				}
				else
				{
                    RemoveFromDaysList(1);
				}
            }
        }

        private bool tuesdayChecked;
        public bool TuesdayChecked
        {
            get { return tuesdayChecked; }
            set {
                SetProperty(ref tuesdayChecked, value);
                if (value)
                {
                    AddToDaysList(2);
                }
                else
                {
                    RemoveFromDaysList(2);
                }
            }
        }

        private bool wednesdayChecked;
        public bool WednesdayChecked
        {
            get { return wednesdayChecked; }
            set {
                SetProperty(ref wednesdayChecked, value);
                if (value)
                {
                    AddToDaysList(3);
                }
                else
                {
                    RemoveFromDaysList(3);
                }
            }
        }

        private bool thursdayChecked;
        public bool ThursdayChecked
        {
            get { return thursdayChecked; }
            set {
                SetProperty(ref thursdayChecked, value);
                if (value)
                {
                    AddToDaysList(4);
                }
                else
                {
                    RemoveFromDaysList(4);
                }
            }
        }

        private bool fridayChecked;
        public bool FridayChecked
        {
            get { return fridayChecked; }
            set {
                SetProperty(ref fridayChecked, value);
                if (value)
                {
                    AddToDaysList(5);
                }
                else
                {
                    RemoveFromDaysList(5);
                }
            }
        }

        private bool saturdayChecked;
        public bool SaturdayChecked
        {
            get { return saturdayChecked; }
            set {
                SetProperty(ref saturdayChecked, value);
                if (value)
                {
                    AddToDaysList(6);
                }
                else
                {
                    RemoveFromDaysList(6);
                }
            }
        }

        private bool sundayChecked;
        public bool SundayChecked
        {
            get { return sundayChecked; }
            set {
                SetProperty(ref sundayChecked, value);
                if (value)
                {
                    AddToDaysList(7);
                }
                else
                {
                    RemoveFromDaysList(7);
                }
            }
        }

        /// <summary>
        /// Creates the list on first use and skips a number already present, so setting a flag to
        /// true twice keeps one entry.
        /// </summary>
        private void AddToDaysList(int dayNumber)
        {
            if(days == null)
            {
                days = new List<int>();
            }

            if(!days.Contains(dayNumber))
            {
                days.Add(dayNumber);
            }
        }

        /// <summary>
        /// Unchecking also creates an empty list if none exists, and removing an absent number does
        /// nothing.
        /// </summary>
        private void RemoveFromDaysList(int dayNumber)
        {
            if (days == null)
            {
                days = new List<int>();
            }

            if (days.Contains(dayNumber))
            {
                days.Remove(dayNumber);
            }
        }

        private void PopulateSelectedDays(List<int> selectedDays)
		{
            foreach (var day in selectedDays)
            {                
                // Each case goes through the property setter rather than the field, so the days
                // list is filled as a side effect.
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

        private void OnCancelClicked(object obj)
        {
            // Cancel closes without raising EventWeekDays.
            Rg.Plugins.Popup.Services.PopupNavigation.PopAsync(true);
        }

        private void OnOkClicked(object obj)
        {
            // With no day checked, OK does nothing and the popup stays open. The live days list is
            // handed over in check order. EventWeekDays is invoked directly, so a handler must be
            // attached first.
            if(days?.Count > 0)
			{
                Rg.Plugins.Popup.Services.PopupNavigation.PopAsync(true);
                EventWeekDays.Invoke(days);
            }            
        }
    }
}
