/*
 * Tests the JSON the Formatter writes for outgoing requests and reads for responses, and how a
 * typed broadcast filter behaves when called through the untyped interface. The serialization
 * tests use one shared Formatter, turn its output into a JObject and read fields by name.
 */
using Microsoft.Extensions.Logging.Abstractions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;
using ZenriDex.Data;
using ZenriDex.Data.Filters;
using ZenriDex.Models.Gateway;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;
using ZenriDex.Tuya;
using System.Threading.Tasks;

namespace ZenriDex.Tests.Services
{
    public class TransportJsonTests
    {
        /// <summary>
        /// Null properties are left out of the output, so an unset property is absent from the JSON
        /// rather than written as null.
        /// </summary>
        readonly Formatter formatter = new Formatter(new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }, NullLogger<Formatter>.Instance);

        [Fact]
        public void LegacyRequestSentAsWebSocketMessageKeepsItsOwnFields()
        {
            // The static type is the base WebSocketMessage and that type is handed to Serialize,
            // yet the subclass's own fields must still appear.
            WebSocketMessage request = new GetUserListRequest { action = "getUserList", gatewayId = "aa:bb" };

            var json = JObject.Parse(formatter.Serialize(typeof(WebSocketMessage), request));

            Assert.Equal("getUserList", (string)json["action"]);
            Assert.Equal("aa:bb", (string)json["gatewayId"]);
            // requestId is never set by the test, so the value compared is whatever the request
            // holds, checked in its string form.
            Assert.Equal(request.requestId.ToString(), (string)json["requestId"]);
            // The indexer returns null for a missing key, so this asserts module is not written at
            // all.
            Assert.Null(json["module"]);
        }

        [Fact]
        public void TuyaKeyRequestIsAGatewayActionWithParamsArray()
        {
            // Only the inner Request of the wrapper is serialized, and its runtime type is passed
            // to the Formatter.
            var request = new GetKeyAndRandomRequest("uuid-1", new GatewayModel { gatewayId = "gw" }).Request;

            var json = JObject.Parse(formatter.Serialize(request.GetType(), request));

            Assert.Equal("gatewayAction", (string)json["action"]);
            Assert.Equal("tuya", (string)json["module"]);
            Assert.Equal("get_key_and_random", (string)json["function"]);
            Assert.Equal("gw", (string)json["gatewayId"]);
            // The uuid given to the constructor must land in the first element of params, under
            // extension.uuid.
            Assert.Equal("uuid-1", (string)json["params"][0]["extension"]["uuid"]);
        }

        [Fact]
        public void ResponseFieldsDeclaredAgainInTheModelAreFilled()
        {
            // The fields sit at the top level of the JSON, and data is an array of rule objects.
            var response = (GetRulesResponse)formatter.Deserialize(typeof(GetRulesResponse),
                "{\"responseId\":\"r1\",\"info\":\"get_rules\",\"gatewayId\":\"gw\",\"data\":[{\"id\":\"1\",\"name\":\"n\"}],\"status\":\"ok\"}");

            Assert.Equal("ok", response.status);
            Assert.Equal("r1", response.responseId);
            Assert.Equal("n", response.data[0].name);
            // The response type must also be an IBroadcast.
            Assert.IsAssignableFrom<IBroadcast>(response);
        }

        /// <summary>
        /// Keeps the last broadcast it is given and always reports it as handled.
        /// </summary>
        class RecordingFilter : BaseBroadcastFilter<GatewayBroadcast>
        {
            public GatewayBroadcast Received;

            public override Task<bool> HandleBroadcastAsync(GatewayBroadcast broadcast)
            {
                Received = broadcast;
                return Task.FromResult(true);
            }
        }

        [Fact]
        public async Task TypedFilterReceivesTheBroadcastHandedOverAsIBroadcast()
        {
            var filter = new RecordingFilter();
            var broadcast = new GatewayBroadcast { gatewayId = "gw" };

            // The call goes through the untyped IBroadcastFilter with a GatewayBroadcast, and
            // Assert.Same then requires that very object to reach the typed override.
            Assert.True(await ((IBroadcastFilter)filter).HandleBroadcastAsync(broadcast));
            Assert.Same(broadcast, filter.Received);
        }
    }
}
