/*
 * Response that holds a status and a Data record of token, secret, region and expire time, plus an
 * Extension with encrypt_key and random.
 */
namespace ZenriDex.Models.Responses
{
    using ZenriDex.Data;

    public class GetKeyAndRandomResponse : BackendResponse
    {
        public GetKeyAndRandomResponse.Data mydata = new GetKeyAndRandomResponse.Data();
        public string Status { get; }

        /// <summary>
        /// The data argument replaces the default instance from the field initializer, so passing
        /// null leaves mydata null.
        /// </summary>
        public GetKeyAndRandomResponse(string status, Data data)
        {
            mydata = data;
            Status = status;
        }

        public class Data
        {
            public int expire_time;
            public string region;
            public string secret;
            public string token;
            public Extension extension;
        }

        public class Extension
        {
            public string encrypt_key;
            public string random;
        }
    }
}
