/*
 * Backend reply for a pair-token request. Its Token is simply the Data string that arrives with
 * the status.
 */
using ZenriDex.Data;

namespace ZenriDex.ViewModels
{
    public class GetPairTokenResponse : BackendResponse
    {
        public GetPairTokenResponse(string status, string data)
        {
            Data = data;
            Status = status;
        }

        public string Token => Data;

        public string Status { get; }

        public string Data { get; }
    }
}
