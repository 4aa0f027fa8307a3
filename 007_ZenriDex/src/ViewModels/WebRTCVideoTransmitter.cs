/*
 * Starts a peer-to-peer video stream for one device endpoint. StartStreamingAsync asks the stream
 * service for the WebRTC configuration, keeps only the STUN and TURN ICE servers, and builds a
 * signalling service from the same configuration. It then passes both to PlayCommand on the UI
 * thread. The view has to assign PlayCommand before streaming starts, because this class only
 * executes it.
 */
using ZenriDex.Data.Stream;
using ZenriDex.Models.Responses;
using ZenriDex.PlatformInterfaces;
using ZenriDex.WebRTC;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.ViewModels
{
    public class WebRTCVideoTransmitter : IVideoTransmitter, INotifyPropertyChanged
    {
        private ICommand playCommand;

        public event PropertyChangedEventHandler PropertyChanged;

        public string DeviceId { get; }
        public string EndpointId { get; }

        public ICommand PlayCommand
        {
            get => playCommand;
            set
            {
                if (Equals(playCommand, value))
                    return;
                playCommand = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PlayCommand)));
            }
        }

        public WebRTCVideoTransmitter(string deviceId, string endpointId, ILogger logger)
        {
            DeviceId = deviceId;
            EndpointId = endpointId;
            Logger = logger;
        }

        protected ILogger Logger { get; }

        public async Task<bool> StartStreamingAsync()
        {
            var streamService = DependencyService.Get<IStreamService>();
            var result = await streamService.GetWebRTCConfigurationResponse<TuyaWebRTCConfigurationResponseData>(DeviceId, EndpointId);
            // When the status is an error, this returns false before the configuration, which an error
            // answer need not carry, is read, so playback never starts.
            if (string.Equals(result.status, Helper.Constants.STATUS_ERRORS.STATUS_ERROR))
            {
                return false;
            }

            var tuyaConfigResponseData = result.data.Data;

            // A URL is kept only if its text begins with "stun" or "turn". For example,
            // "turns:host" passes because it begins with "turn", and every other scheme is
            // dropped. The LINQ query is deferred, so the filter runs whenever the receiver
            // enumerates the sequence.
            IEnumerable<IceServer> iceServers = tuyaConfigResponseData.WebRTC.P2PConfig.IceServers.Where(x => x.Url.StartsWith("stun") || x.Url.StartsWith("turn")).Select(iceServer =>
            {
                return new IceServer(iceServer.Url, iceServer.Username, iceServer.Password);
            });

            ISignalingService tuyaSignalingService = new TuyaSignalingService(tuyaConfigResponseData, tuyaConfigResponseData.WebRTC.Id);

            // Playback is started on the main thread. The command receives a single tuple holding
            // the signalling service and the ICE servers, so its handler has to unpack both.
            Device.BeginInvokeOnMainThread(() =>
            {
                PlayCommand.Execute((tuyaSignalingService, iceServers));
            });

            return true;
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;

            if (handler != null)
                handler(this, eventArgs);
        }
    }
}
