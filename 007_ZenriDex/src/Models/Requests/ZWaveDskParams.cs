/*
 * Carries one Z-Wave DSK code string.
 */
namespace ZenriDex.Models.Requests
{
    public class ZWaveDskParams
    {
        public string dskCode { get; set; }
    }
}
