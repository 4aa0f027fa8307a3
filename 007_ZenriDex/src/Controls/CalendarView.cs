/*
 * A bindable date-range view that holds a current date between a minimum and a maximum, all bound
 * two-way. It has no drawing or layout logic of its own. The change callbacks are empty, so values
 * are stored as given, with no clamping or ordering between them.
 */
using System;
using Xamarin.Forms;

namespace ZenriDex.Controls
{
    public class CalendarView : View
    {
        /// <summary>
        /// The default of DateTime.MaxValue leaves the range open above until a maximum is set.
        /// </summary>
        public static BindableProperty MaximumDateProperty =
            BindableProperty.Create(
                "MaximumDate",
                typeof(DateTime),
                typeof(CalendarView),
                DateTime.MaxValue,
                BindingMode.TwoWay,
                null,
                MaximumDateChanged);

        /// <summary>
        /// The default of DateTime.MinValue leaves the range open below.
        /// </summary>
        public static BindableProperty MinimumDateProperty =
            BindableProperty.Create(
                "MinimumDate",
                typeof(DateTime),
                typeof(CalendarView),
                DateTime.MinValue,
                BindingMode.TwoWay,
                null,
                MinimumDateChanged);

        /// <summary>
        /// DateTime.Now is read once, when this static field is initialized, so every instance
        /// without a bound Date starts at that same moment rather than at its own creation time.
        /// </summary>
        public static BindableProperty DateProperty =
            BindableProperty.Create(
                "Date",
                typeof(DateTime),
                typeof(CalendarView),
                DateTime.Now,
                BindingMode.TwoWay,
                null,
                DateChanged);

        public CalendarView() { }

        public DateTime MaximumDate
        {
            get
            {
                return (DateTime)GetValue(MaximumDateProperty);
            }
            set
            {
                SetValue(MaximumDateProperty, value);
            }
        }

        /// <summary>
        /// Setting MaximumDate does not adjust Date or MinimumDate, because this callback does
        /// nothing.
        /// </summary>
        private static void MaximumDateChanged(BindableObject bindable, object oldValue, object newValue) { }

        public DateTime MinimumDate
        {
            get
            {
                return (DateTime)GetValue(MinimumDateProperty);
            }
            set
            {
                SetValue(MinimumDateProperty, value);
            }
        }

        private static void MinimumDateChanged(BindableObject bindable, object oldValue, object newValue) { }

        public DateTime Date
        {
            get
            {
                return (DateTime)GetValue(DateProperty);
            }
            set
            {
                SetValue(DateProperty, value);
            }
        }

        private static void DateChanged(BindableObject bindable, object oldValue, object newValue) { }
    }
}
