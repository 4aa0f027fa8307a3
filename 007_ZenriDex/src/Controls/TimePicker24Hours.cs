/*
 * An empty TimePicker subclass that adds nothing; only its distinct type differs.
 */
using Xamarin.Forms;

namespace ZenriDex.Controls
{
    public class TimePicker24Hours : TimePicker
    {
        public TimePicker24Hours()
        {
        }
    }
}
