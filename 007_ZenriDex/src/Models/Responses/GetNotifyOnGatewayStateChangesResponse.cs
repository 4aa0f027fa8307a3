/*
 * Response whose enabled flag depends only on whether a dictionary was supplied.
 */
namespace ZenriDex.Models.Responses
{
    using System.Collections.Generic;
    using ZenriDex.Data;

    public class GetNotifyOnGatewayStateChangesResponse : BackendResponse
    {
        protected IDictionary<string, string> Data { get; }

        /// <summary>
        /// True for any non-null dictionary, even an empty one; only a null dictionary reports
        /// disabled.
        /// </summary>
        public bool IsEnabled => Data != null;

        public string Status { get; }

        public GetNotifyOnGatewayStateChangesResponse(string status, IDictionary<string, string> data)
        {
            Data = data;
            Status = status;
        }
    }
}
