/*
 * The Tuya pairing credential requests (gatewayAction, module "tuya") sent by ITuyaService, and the
 * SendAsync overloads that return their typed answer.
 */
using System;
using System.Threading.Tasks;
using ZenriDex.Data;
using ZenriDex.Models.Gateway;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;

namespace ZenriDex.Tuya
{
    public class GetTokenRequest
    {
        public GetTokenRequest(GatewayModel gateway)
        {
            // TimeZoneInfo.Local.Id is the device's own time zone identifier, read when the
            // request is built. gateway must not be null, since its gatewayId is read directly.
            Request = new GatewayActionRequest<TokenParameters>("tuya", "get_token", new TokenParameters { timezone = TimeZoneInfo.Local.Id }, gateway.gatewayId);
        }

        public GatewayActionRequest<TokenParameters> Request { get; }
    }

    public class GetKeyAndRandomRequest
    {
        public GetKeyAndRandomRequest(string uuid, GatewayModel gateway)
        {
            // The uuid is wrapped in BLEParameters.Extension, and type is always "ble".
            Request = new GatewayActionRequest<BLEParameters>("tuya", "get_key_and_random",
                new BLEParameters { type = "ble", timezone = TimeZoneInfo.Local.Id, extension = new BLEParameters.Extension(uuid) }, gateway.gatewayId);
        }

        public GatewayActionRequest<BLEParameters> Request { get; }
    }

    public static class TuyaBackendHandlerExtensions
    {
        /// <summary>
        /// The token request is typed to answer with GetKeyAndRandomResponse, the same type as the
        /// key request, so both answers are deserialized into one shape. The two overloads differ
        /// only in the request type argument.
        /// </summary>
        public static Task<GetKeyAndRandomResponse> SendAsync(this IBackendHandler backendHandler, GetTokenRequest request)
            => backendHandler.SendAsync<GatewayActionRequest<TokenParameters>, GetKeyAndRandomResponse>(request.Request);

        public static Task<GetKeyAndRandomResponse> SendAsync(this IBackendHandler backendHandler, GetKeyAndRandomRequest request)
            => backendHandler.SendAsync<GatewayActionRequest<BLEParameters>, GetKeyAndRandomResponse>(request.Request);
    }
}
