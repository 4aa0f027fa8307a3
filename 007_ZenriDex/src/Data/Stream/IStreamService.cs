/*
 * Declares stream lookups for a device endpoint, with an overload that names a stream source, and
 * a WebRTC configuration call.
 */
using ZenriDex.Data.Common;
using ZenriDex.Models.Responses;
using System;
using System.Threading.Tasks;
namespace ZenriDex.Data.Stream
{
    public interface IStreamService : IBaseService
    {
        string Error { get; }
        event EventHandler OnError;
        Task<StreamResponse> GetStreamResponse(string deviceId, string clusterId, string endpoint);
        Task<StreamResponse> GetStreamResponse(string deviceId, string clusterId, string endpointId, string streamSource);
        /// <summary>
        /// T is chosen by the caller and fixes the payload type inside the generic response.
        /// </summary>
        Task<WebRTCConfigurationResponse<T>> GetWebRTCConfigurationResponse<T>(string deviceId, string endpointId);

    }
}
