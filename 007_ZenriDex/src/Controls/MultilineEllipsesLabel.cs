/*
 * A label that always truncates at the tail and carries a bindable NumberOfLines with a default of
 * 1. The value is only stored here, and nothing in this class applies it to the text.
 */
using Xamarin.Forms;

namespace ZenriDex.Controls
{
    public class MultilineEllipsesLabel : Label
    {
        public static readonly BindableProperty NumberOfLinesProperty =
            BindableProperty.Create("NumberOfLines", typeof(int), typeof(MultilineEllipsesLabel), 1);

        public MultilineEllipsesLabel()
        {
            this.LineBreakMode = LineBreakMode.TailTruncation;
        }

        public int NumberOfLines
        {
            set
            {
                SetValue(NumberOfLinesProperty, value);
            }

            get
            {
                return (int)GetValue(NumberOfLinesProperty);
            }
        }
    }
}
