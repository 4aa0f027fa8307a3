/*
 * Declares JSON shapes for filters and a Hikvision pairing response. ParamFilter combines an
 * include part, which lists dalrofenId strings, with an exclude part, which keeps clusters as raw
 * JObjects and adds a clusterCaps string. CategoryConfig carries integer min and max bounds and an
 * output string. HikvisionParingResponse reports the data, status, device id and gateway ids along
 * with an integer failedAttempt count.
 */
using System.Collections.Generic;
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class FilterInclude
    {
        public List<string> dalrofenId { get; set; }
    }

    public class FilterExclude
    {
        public IList<Newtonsoft.Json.Linq.JObject> cluster { get; set; }
        public string clusterCaps { get; set; }
    }

    public class ParamFilter
    {
        public FilterInclude include { get; set; }
        public FilterExclude exclude { get; set; }
    }

    public class CategoryConfig
    {
        public int max { get; set; }
        public int min { get; set; }
        public string output { get; set; }
    }

    public class HikvisionParingResponse : BackendResponse
    {
        public string data { get; set; }
        public string gatewayId { get; set; }
        public string glientId { get; set; }
        public string status { get; set; }
        public int failedAttempt { get; set; }
        public string deviceId { get; set; }
    }
}
