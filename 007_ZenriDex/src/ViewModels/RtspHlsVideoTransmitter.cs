/*
 * Requests a live video stream for one device endpoint from the stream service and passes the
 * returned stream data to PlayCommand for playback.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Flurl.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ZenriDex.Data.Stream;
using ZenriDex.Helper;
using static ZenriDex.Helper.Constants.DevicesGroup.CameraCluster.C38A;
using ZenriDex.Models.Responses;
using ZenriDex.PlatformInterfaces;
using Xamarin.Forms;

namespace ZenriDex.ViewModels
{
	/// <summary>
	/// Uses the RTSP and HLS stream types.
	/// </summary>
	public class RtspHlsVideoTransmitter : IVideoTransmitter
	{
		public string DeviceId { get; }
		public string EndpointId { get; }
		public ICommand PlayCommand { get; set; }
		protected ILogger Logger { get; }
		protected MobileStreamingCapabilitiesEnum MobileStreamingCapabilities { get; }

		public RtspHlsVideoTransmitter(string deviceId, string endpointId, MobileStreamingCapabilitiesEnum mobileStreamingCapabilities, ILogger logger)
		{
			DeviceId = deviceId;
			EndpointId = endpointId;
			MobileStreamingCapabilities = mobileStreamingCapabilities;
			Logger = logger;
		}

		public async Task<bool> StartStreamingAsync()
		{
			var streamService = DependencyService.Get<IStreamService>();
			// The stream source is 01 when the capability is Rtsp and 03 for every other
			// capability value.
			var response = await Task.Run(async () =>
			{
				return await streamService.GetStreamResponse(deviceId: DeviceId, clusterId: "C38A", endpointId: EndpointId,
					streamSource: MobileStreamingCapabilities == MobileStreamingCapabilitiesEnum.Rtsp ? "01" : "03");
			});
			var streamResponse = response;
			// Any status other than the error constant counts as success. PlayCommand must already
			// be assigned, because it runs on the main thread without a null check. The method
			// returns true before that queued playback call runs.
			if (!string.Equals(streamResponse.status, Constants.STATUS_ERRORS.STATUS_ERROR))
			{
				Device.BeginInvokeOnMainThread(() => PlayCommand.Execute(streamResponse.data));
				return true;
			}

			return false;
		}
	}
}
