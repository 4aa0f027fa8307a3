// Speaks the app's WebSocket protocol to the backend stand-in (stubs/Backend) on a free loopback port.
using System;
using System.Collections.Generic;
using System.Net.WebSockets;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;
using Backend;
using Xunit;

namespace ZenriDex.Tests.Backend
{
    public sealed class ProtocolTests : IAsyncLifetime
    {
        BackendServer server;
        ClientWebSocket socket;
        readonly List<JsonObject> broadcasts = new List<JsonObject>();

        public async Task InitializeAsync()
        {
            server = await BackendServer.StartAsync("http://127.0.0.1:0");
            socket = new ClientWebSocket();
            socket.Options.SetRequestHeader("Cookie", BackendServer.AccessCookie + "=" + server.Tokens.Issue(server.Store.UserByName("demo"), "access"));
            await socket.ConnectAsync(new Uri(server.Url.Replace("http", "ws") + "/glient"), CancellationToken.None);
        }

        public Task DisposeAsync() { socket.Dispose(); server.Dispose(); return Task.CompletedTask; }

        /// <summary>Sends a request and reads until its response; broadcasts seen on the way are kept.</summary>
        async Task<JsonObject> Send(string json)
        {
            var request = JsonNode.Parse(json).AsObject();
            var id = Guid.NewGuid().ToString();
            request["requestId"] = id;
            await socket.SendAsync(Encoding.UTF8.GetBytes(request.ToJsonString()), WebSocketMessageType.Text, true, CancellationToken.None);
            while (true)
            {
                var buffer = new byte[1 << 20];
                var result = await socket.ReceiveAsync(buffer, new CancellationTokenSource(10000).Token);
                var message = JsonNode.Parse(Encoding.UTF8.GetString(buffer, 0, result.Count)).AsObject();
                if ((string)message["responseId"] == id) return message;
                broadcasts.Add(message);
            }
        }

        [Fact]
        public async Task RequestBeforeLogin_IsRefused_ThenLoginListsHomes()
        {
            Assert.Equal("error", (string)(await Send("{\"action\":\"getDeviceReports\",\"gatewayId\":\"aa:bb:cc:00:00:01\"}"))["status"]);
            var login = await Send("{\"action\":\"login\",\"channel\":\"brivalia\",\"platform\":\"fcm\",\"token\":\"t1\"}");
            Assert.Equal("ok", (string)login["status"]);
            Assert.Equal(2, login["data"]["gateways"].AsArray().Count);
        }

        [Fact]
        public async Task SwitchingALightOn_ChangesItAndBroadcasts()
        {
            await Send("{\"action\":\"login\",\"channel\":\"brivalia\"}");
            var reply = await Send("{\"action\":\"sendActionCmd\",\"gatewayId\":\"aa:bb:cc:00:00:01\",\"deviceId\":\"000d6f0000000001\",\"clusterId\":\"0006\",\"endpoint\":\"01\",\"cmdId\":\"01\"}");
            Assert.Equal("ok", (string)reply["status"]);
            await Send("{\"action\":\"ping\"}");
            Assert.Contains(broadcasts, b => (string)b["info"] == "attributeReport" && (string)b["deviceId"] == "000d6f0000000001");
            lock (server.Store) Assert.True((bool)Store.Incap(server.Store.Gateway(Seed.Home).Device("000d6f0000000001"), "01", "0006")["0000"]);
        }

        [Fact]
        public async Task SavedRule_FiresOnMotion()
        {
            await Send("{\"action\":\"login\",\"channel\":\"brivalia\"}");
            await Send(@"{""action"":""save_rules"",""gatewayId"":""aa:bb:cc:00:00:01"",""data"":[{""name"":""Plug on motion"",""type"":""advanced"",""enabled"":true,
                ""checks"":[{""deviceId"":""000d6f0000000004"",""clusterId"":""0406"",""endpoint"":""01"",""attributeId"":""0000"",""value"":[""is"",true]}],
                ""actions"":[{""action"":""sendActionCmd"",""deviceId"":""000d6f0000000005"",""clusterId"":""0006"",""endpoint"":""01"",""cmdId"":""01""}]}]}");
            await Send(@"{""action"":""sendGeneralCmd"",""gatewayId"":""aa:bb:cc:00:00:01"",""deviceId"":""000d6f0000000004"",""clusterId"":""0406"",""endpoint"":""01"",
                ""values"":[{""id"":""0000"",""datatype"":""bool"",""value"":true}]}");
            var rules = await Send("{\"action\":\"get_rules\",\"gatewayId\":\"aa:bb:cc:00:00:01\"}");
            Assert.Equal(2, rules["data"].AsArray().Count);
            lock (server.Store) Assert.True((bool)Store.Incap(server.Store.Gateway(Seed.Home).Device("000d6f0000000005"), "01", "0006")["0000"]);
        }

        [Fact]
        public async Task Rooms_CreateRenameDelete()
        {
            await Send("{\"action\":\"login\",\"channel\":\"brivalia\"}");
            var created = await Send(@"{""action"":""gatewayAction"",""module"":""rooms"",""function"":""create_room"",""gatewayId"":""aa:bb:cc:00:00:01"",
                ""params"":[{""name"":""Office"",""icon_id"":""desk"",""devices"":[{""deviceId"":""000d6f0000000005"",""endpointId"":""01""}]}]}");
            var id = (string)created["data"]["room_id"];
            await Send($"{{\"action\":\"gatewayAction\",\"module\":\"rooms\",\"function\":\"edit_room\",\"gatewayId\":\"aa:bb:cc:00:00:01\",\"params\":[{{\"room_id\":\"{id}\",\"name\":\"Study\"}}]}}");
            var rooms = await Send("{\"action\":\"gatewayAction\",\"module\":\"rooms\",\"function\":\"get_rooms\",\"gatewayId\":\"aa:bb:cc:00:00:01\",\"params\":[{}]}");
            Assert.Contains(rooms["data"].AsArray(), r => (string)r["name"] == "Study");
            var deleted = await Send($"{{\"action\":\"gatewayAction\",\"module\":\"rooms\",\"function\":\"delete_room\",\"gatewayId\":\"aa:bb:cc:00:00:01\",\"params\":[{{\"room_id\":\"{id}\"}}]}}");
            Assert.Equal("ok", (string)deleted["status"]);
        }
    }
}
