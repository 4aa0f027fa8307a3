using System;
using Newtonsoft.Json;

namespace ZenriDex.Data
{
    public class WebSocketMessage
	{
        public string requestId { get; set; }
        public string action { get; set; }

        public WebSocketMessage()
        {
            requestId = Guid.NewGuid().ToString();
        }
	}

    public class WebSocketResponse
    {
		public string responseId { get; set; }
        public string info { get; set; }
    }
}
