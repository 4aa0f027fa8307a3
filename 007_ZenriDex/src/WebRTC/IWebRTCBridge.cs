/*
 * The platform's WebRTC peer connection behind a WebRTCVideoView: it renders into the view, starts a
 * session over a signalling service with the given ICE servers, stops it, and reports failures.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ZenriDex.Controls;

namespace ZenriDex.WebRTC
{
    public interface IWebRTCBridge
    {
        event EventHandler<ErrorEventArgs> Error;

        void SetView(WebRTCVideoView view);
        Task StartWebRTCAsync(ISignalingService signalingService, IEnumerable<IceServer> iceServers);
        Task StopWebRTCAsync();
    }
}
