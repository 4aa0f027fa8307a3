/*
 * One mode-list row with active and inactive icons, texts and a Selected flag; its plain
 * properties raise no change events.
 */
using Xamarin.Forms;

namespace ZenriDex.Models
{
    public class ModePageModel
    {
        
        public ImageSource modeIconinactive { get; set; }
        public ImageSource modeIconactive { get; set; }
        public bool isModeIconactive { get; set; }
        public string modeName { get; set; }
        public string modeDesc { get; set; }
        public string mode { get; set; }
        public bool Selected { get; set; }
    }
}
