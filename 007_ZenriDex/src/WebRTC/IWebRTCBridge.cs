/*
 * The platform's WebRTC session behind a WebRTCVideoView (008 WebRtcBridge): started with a
 * signalling service and ICE servers, stopped, and reporting errors.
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
