/*
 * The constructor chooses the hour values by input type, builds the picker columns and turns time
 * into starting indexes; OnDone turns the indexes back into a TimeSpan. Index positions match the
 * columns: hour, the ":" column, minute and, for 12 hours, AM/PM.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels
{
    // Picker columns for a time of day (12 or 24 hours) or a duration: hours, ":", minutes and,
    // for 12 hours, AM/PM. Done returns the chosen TimeSpan.
    public class TimePickerPresenterViewModel : BottomSheetControlViewModel
    {
        private readonly List<int> hours;

        public TimePickerPresenterViewModel(string title, TimeSpan time, TimeInputType timeInputType, TimeSpan? durationRangeStart, TimeSpan? durationRangeEnd, string doneButtonTitle)
            : base(title, true, true, doneButtonTitle: doneButtonTitle)
        {
            IsMeridiemAvailable = timeInputType == TimeInputType.Time12Hours;

            if (IsMeridiemAvailable)
            {
                hours = Enumerable.Range(1, 12).ToList();
            }
            else if (timeInputType == TimeInputType.Duration)
            {
                // Duration hours run from the whole hours of the start to those of the end, 0 and
                // 23 by default; e.g. 1:30 to 5:00 gives 1 to 5. An end below the start makes the
                // count negative and Enumerable.Range throws.
                var firstHour = (int)(durationRangeStart?.TotalHours ?? 0);
                var lastHour = (int)(durationRangeEnd?.TotalHours ?? 23);
                hours = Enumerable.Range(firstHour, lastHour - firstHour + 1).ToList();
            }
            else
            {
                hours = Enumerable.Range(0, 24).ToList();
            }

            var columns = new List<object>
            {
                hours.Select(hour => hour.ToString("00")).ToList(),
                ":",
                Enumerable.Range(0, 60).Select(minute => minute.ToString("00")).ToList()
            };
            // On the 12-hour clock 0 and 12 show as 12 and 13 as 1; otherwise whole hours are
            // used, which for a duration may exceed 23.
            var hour = IsMeridiemAvailable ? (time.Hours % 12 == 0 ? 12 : time.Hours % 12) : (int)time.TotalHours;
            // An hour not in the list falls back to index 0; the minute index equals the minute
            // because that column starts at 0.
            var indexes = new List<int> { Math.Max(0, hours.IndexOf(hour)), 0, time.Minutes };
            if (IsMeridiemAvailable)
            {
                columns.Add(new List<string> { "AM", "PM" });
                indexes.Add(time.Hours >= 12 ? 1 : 0);
            }
            TimeList = columns;
            SelectedTimeIndexes = indexes.ToArray();

            DoneCommand = new Command(OnDone);
        }

        public bool IsMeridiemAvailable { get; }
        public IList TimeList { get; }
        public int[] SelectedTimeIndexes { get; set; }

        private void OnDone()
        {
            var hour = hours[SelectedTimeIndexes[0]];
            if (IsMeridiemAvailable)
            {
                // 12 AM gives 0, 12 PM gives 12 and 7 PM gives 19.
                hour = hour % 12 + (SelectedTimeIndexes[3] == 1 ? 12 : 0);
            }
            SelectedAction?.Invoke(new TimeSpan(hour, SelectedTimeIndexes[2], 0));
        }
    }
}
