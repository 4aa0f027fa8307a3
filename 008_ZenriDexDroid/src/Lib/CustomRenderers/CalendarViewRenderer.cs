/*
 * Renders a CalendarView as Android's calendar between its MinimumDate and MaximumDate (an open end,
 * DateTime.MinValue or MaxValue, keeps the calendar's own limit) showing its Date; the day the user
 * picks becomes the element's Date.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ZenriDex.Controls;
using ZenriDex.Droid.Lib.CustomRenderers;
using ACalendarView = Android.Widget.CalendarView;

[assembly: ExportRenderer(typeof(CalendarView), typeof(CalendarViewRenderer))]
namespace ZenriDex.Droid.Lib.CustomRenderers
{
    public class CalendarViewRenderer : ViewRenderer<CalendarView, ACalendarView>
    {
        public CalendarViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<CalendarView> e)
        {
            base.OnElementChanged(e);
            // The native calendar is created only once; when a later element replaces the old one,
            // the existing control and its handler are kept.
            if (e.NewElement != null && Control == null)
            {
                SetNativeControl(new ACalendarView(Context));
                // Android months start at 0, hence the + 1: Month 11 with DayOfMonth 5 becomes
                // month 12, day 5. Setting Date raises a property change, so SetDates then writes
                // the picked day back to the control.
                Control.DateChange += (sender, args) => Element.Date = new DateTime(args.Year, args.Month + 1, args.DayOfMonth);
            }
            // Dates are applied for every new element, also when the control was kept from before.
            if (e.NewElement != null)
            {
                SetDates();
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == CalendarView.MinimumDateProperty.PropertyName || e.PropertyName == CalendarView.MaximumDateProperty.PropertyName
                || e.PropertyName == CalendarView.DateProperty.PropertyName)
            {
                SetDates();
            }
        }

        // Android takes the dates as milliseconds since 1970 UTC.
        private void SetDates()
        {
            if (Element.MinimumDate != DateTime.MinValue)
            {
                // The DateTime carries no offset, so DateTimeOffset takes the local zone unless
                // Kind is Utc; a local midnight becomes the matching UTC instant.
                Control.MinDate = new DateTimeOffset(Element.MinimumDate).ToUnixTimeMilliseconds();
            }
            if (Element.MaximumDate != DateTime.MaxValue)
            {
                Control.MaxDate = new DateTimeOffset(Element.MaximumDate).ToUnixTimeMilliseconds();
            }
            // Date is written after both limits on every call, even when only a limit changed.
            Control.Date = new DateTimeOffset(Element.Date).ToUnixTimeMilliseconds();
        }
    }
}
