/*
 * Requests camera stream and WebRTC configuration data from the selected gateway over the app's
 * shared websocket connection. Each method builds an action command request for the currently
 * selected gateway with command id "01" and returns the reply read into a response type. The first
 * overload goes through SendMessageAsync with its own operation and turns websocket failures into
 * a StreamException or a plain TimeoutException. The other two use SendAsync and let its errors
 * pass to the caller. The class registers itself with the Xamarin.Forms DependencyService so
 * callers can resolve it by interface.
 */
using ZenriDex.Data.Common;
using ZenriDex.PlatformInterfaces;
using ZenriDex.Data.Gateway;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;
using ZenriDex.Helper;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(ZenriDex.Data.Stream.StreamService))]
namespace ZenriDex.Data.Stream
{
    public class StreamService : Common.BaseService, IStreamService
    {
		public const string CMD_ID = "01";
		private readonly ILogger logger;
		private string error;

		public StreamService()
		{
			logger = DependencyService.Get<ILogManager>().GetLog();
		}

		public string Error
		{
			get { return error; }
		}

		public event EventHandler OnError;

		public async Task<StreamResponse> GetStreamResponse (string deviceId, string clusterId, string endpoint)
        {
			var commandRequest = new StreamRequest
			{
				action = "sendActionCmd",
				deviceId = deviceId,
				gatewayId = DependencyService.Get<IGatewayService>().GetSelectedGateway().gatewayId,
				clusterId = clusterId,
				endpoint = endpoint,
				cmdId = CMD_ID,
			};			
			try
			{				
				logger.Info ("StartStream: " + Helper.Helper.currentEnvironmentUrl (), LogsToWrite.CameraLogs);
				// 30000 is the operation timeout in milliseconds; SendMessageAsync throws
				// TimeoutException when no matching reply arrives within it.
				return await ZenriDex.App.WebsocketManager.SendMessageAsync<StreamResponse> (new WebSocketOperation(commandRequest, 30000));
			}
			catch (WebSocketException e)
			{
				logger.Error ("Exception in " + this.ToString () + ": " + e.Message, LogsToWrite.CameraLogs);
				// The websocket failure is rewrapped so callers see a StreamException that still
				// carries the backend's ErrorResponse.
				throw new StreamException (e.Message, e, e.Error);
			}
			catch (System.TimeoutException e)
			{
				logger.Error ("Timeout Exception in " + this.ToString () + ": " + e.Message, LogsToWrite.CameraLogs);
                // The original timeout stays available as the inner exception.
                throw new System.TimeoutException ("Timeout", e);
			}
		}

		/// <summary>
		/// Asks the camera for a stream URL of the given source ("01" RTSP, "03" HLS).
		/// </summary>
		public Task<StreamResponse> GetStreamResponse(string deviceId, string clusterId, string endpointId, string streamSource)
		{
			// No timeout or exception translation is applied here; both are left to SendAsync.
			return App.WebsocketManager.SendAsync<SendActionCommandRequest, StreamResponse>(new SendActionCommandRequest
			{
				action = Constants.SendActionCommandAction,
				gatewayId = DependencyService.Get<IGatewayService>().GetSelectedGateway().gatewayId,
				deviceId = deviceId,
				clusterId = clusterId,
				endpoint = endpointId,
				cmdId = CMD_ID,
				value = streamSource
			});
		}

		/// <summary>
		/// Asks the camera (cluster C38A) for its WebRTC session configuration.
		/// </summary>
		public Task<WebRTCConfigurationResponse<T>> GetWebRTCConfigurationResponse<T>(string deviceId, string endpointId)
		{
			// Cluster and value are fixed, so only the device and endpoint vary; T lets the caller
			// choose the payload type inside the response.
			return App.WebsocketManager.SendAsync<SendActionCommandRequest, WebRTCConfigurationResponse<T>>(new SendActionCommandRequest
			{
				action = Constants.SendActionCommandAction,
				gatewayId = DependencyService.Get<IGatewayService>().GetSelectedGateway().gatewayId,
				deviceId = deviceId,
				clusterId = "C38A",
				endpoint = endpointId,
				cmdId = CMD_ID,
				value = "04"
			});
		}
    }

	public class StreamException : Common.BaseException
	{
        public StreamException(string message, ErrorResponse errRes) : base(message, errRes)
		{
		}

		public StreamException(string message, System.Exception innerException, ErrorResponse errRes) : base(message, innerException, errRes)
		{
		}
	}
}
