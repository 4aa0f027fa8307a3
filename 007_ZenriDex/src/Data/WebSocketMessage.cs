/*
 * Empty subclasses that mark backend requests and broadcast-capable responses for websocket use.
 */
using System;
using Newtonsoft.Json;

namespace ZenriDex.Data
{
    public class WebSocketMessage : BackendRequest
	{
	}

    public class WebSocketResponse : BackendResponse, IBroadcast
    {
    }
}
