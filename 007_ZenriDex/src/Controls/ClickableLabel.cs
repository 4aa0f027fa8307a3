/*
 * Label-like view that holds a bindable Spans sequence; OnSpansChanged has an empty body, so
 * assigning Spans only stores the value, with null as default and one-way binding.
 */
using System.Collections;
using Xamarin.Forms;

namespace ZenriDex.Controls
{
    public class ClickableLabel : View
    {
        public static BindableProperty SpansProperty =
            BindableProperty.Create("Spans", typeof(IEnumerable), typeof(ClickableLabel), defaultValue: null,
                                    defaultBindingMode: BindingMode.OneWay, propertyChanged: OnSpansChanged);
        public IEnumerable Spans
        {
            get => (IEnumerable)GetValue(SpansProperty);
            set => SetValue(SpansProperty, value);
        }


        private static void OnSpansChanged(BindableObject bindable, object oldValue, object newValue)
        {
        }
    }
}
