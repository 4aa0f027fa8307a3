/*
 * Holds display data for one device category: its image, category key and name, on and off counts
 * with labels, and whether the off label shows.
 */
namespace ZenriDex.ViewModels
{
    public class DeviceGroupModel
    {
        public string ImageName { get; set; }
        public string QuickViewCategory { get; set; }
        public string QuickViewCategoryName { get; set; }
        public int CountOn { get; set; }
        public int CountOff { get; set; }
        public string OnText { get; set; }
        public string OffText { get; set; }
        public bool ShowOffText { get; set; }
    }
}
