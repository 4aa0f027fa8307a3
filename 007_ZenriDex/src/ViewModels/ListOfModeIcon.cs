/*
 * Holds, for each of the off, home, night and away modes, whether that mode's icon is active and
 * its text color.
 */
using Xamarin.Forms;

namespace ZenriDex.ViewModels
{
    public class ListOfModeIcon
    {
        public bool Off_Icon_Active { get; set; }
        public bool Home_Icon_Active { get; set; }
        public bool Night_Icon_Active { get; set; }
        public bool Away_Icon_Active { get; set; }

        /// <summary>
        /// Each color pairs by name with a flag above, and neither is set from the other.
        /// </summary>
        public Color Off_Icon_Active_Text_Color { get; set; }
        public Color Home_Icon_Active_Text_Color { get; set; }
        public Color Night_Icon_Active_Text_Color { get; set; }
        public Color Away_Icon_Active_Text_Color { get; set; }
    }
}
