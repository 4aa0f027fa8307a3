/*
 * The id part of an advanced rule meta table entry: the cluster it applies to and whether the
 * cluster is read from the device's incaps or outcaps.
 */
namespace ZenriDex.Models.Responses
{
    public class Id
    {
        public string caps { get; set; }
        public string clusterId { get; set; }
    }
}
