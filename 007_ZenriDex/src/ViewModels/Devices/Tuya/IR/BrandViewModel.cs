/*
 * Plain holder for a brand's id, name and remote index, all settable strings with no logic.
 */
namespace ZenriDex.ViewModels.Devices.Tuya.IR
{
    public class BrandViewModel
    {
        public string BrandId { get; set; }
        public string BrandName { get; set; }
        public string RemoteIndex { get; set; }


        public BrandViewModel()
        {
        }
    }
}
