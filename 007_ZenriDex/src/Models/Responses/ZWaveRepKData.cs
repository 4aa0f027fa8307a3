/*
 * Holds a Z-Wave RepK reply made of an info string and a status.
 */
namespace ZenriDex.Models.Responses
{
    public class ZWaveRepKData
    {
        public string info { get; set; }
        public string status { get; set; }
    }
}
