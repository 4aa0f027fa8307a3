/*
 * A camera's video stream for one device endpoint (RtspHlsVideoTransmitter, WebRTCVideoTransmitter):
 * the view sets PlayCommand, StartStreamingAsync starts the stream through it.
 */
using System.Threading.Tasks;
using System.Windows.Input;

namespace ZenriDex.ViewModels
{
    public interface IVideoTransmitter
    {
        string DeviceId { get; }

        string EndpointId { get; }

        ICommand PlayCommand { get; set; }

        Task<bool> StartStreamingAsync();
    }
}
