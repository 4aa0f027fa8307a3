/*
 * Holds a Z-Wave DSK reply made of info, a response id and a status.
 */
namespace ZenriDex.Models.Responses
{
    public class ZWaveDskData
    {
        public string info { get; set; }
        public string responseId { get; set; }
        public string status { get; set; }
    }
}
