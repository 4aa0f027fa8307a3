/*
 * Builds a "cloudAction" request that creates a virtual gateway. The module is the enum member
 * name from ToString, here "virtual_gateway", and the function is "create". The constructor turns
 * its arguments into one dictionary and wraps it as the only element of Parameters, which is
 * serialized as "params".
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using ZenriDex.Data;
using ZenriDex.Helper;

namespace ZenriDex.Models.Requests
{
    public class CreateVirtualGatewayRequest : BackendRequest
    {
        public CreateVirtualGatewayRequest(string name,
            string locationDesc,
            double? longitude,
            double? latitude,
            string tempUnit,
            string timeZone, List<RoomsRequestParams> roomsRequestParams) : base()
        {
            this.action = "cloudAction";
            this.Module = Constants.GatewayKind.virtual_gateway.ToString();
            this.Function = "create";

            // Optional keys are added only when their values are non-null. "name" is always added,
            // even when it is null.
            var obj = new Dictionary<string, object>();
            var geolocation = new Dictionary<string, object>();
            geolocation.Add("latitude", latitude);
            geolocation.Add("longitude", longitude);

            obj.Add("name", name);
            if (locationDesc != null) obj.Add("location", locationDesc);
            if (tempUnit != null) obj.Add("tempUnit", tempUnit);
            if (timeZone != null) obj.Add("tz_iana", timeZone);
            // Geolocation is included only when both coordinates are present. For example,
            // longitude 4.9 with latitude null leaves out "geolocation", even though the nested
            // dictionary has already been built.
            if (longitude != null && latitude != null)
                obj.Add("geolocation", geolocation);
            if (roomsRequestParams != null)
                obj.Add("rooms", roomsRequestParams);

            // The backend reads params as an array, so the single dictionary is wrapped in a
            // one-element object array.
            this.Parameters = new object[] { obj };
        }

        [JsonProperty("function")]
        public string Function { get; }

        [JsonProperty("module")]
        public string Module { get; }

        [JsonProperty("params")]
        public object[] Parameters { get; }
    }
}
