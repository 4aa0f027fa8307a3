/*
 * Holds one license row: library name with version, and a link.
 */
namespace ZenriDex.ViewModels.Settings
{
    public class LicensePageModel
    {
        public string LibNameAndVer { get; set; }
        public string Url { get; set; }
    }
}
