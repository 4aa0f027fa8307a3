/*
 * Carries the WebRTC session description and ICE candidate exchange between the app and a camera:
 * the bridge sends its offer and candidates, and hears the camera's answer, offers, candidates and
 * disconnect through the events.
 */
using System;
using System.Threading.Tasks;

namespace ZenriDex.WebRTC
{
    public interface ISignalingService
    {
        event EventHandler<AnswerReceivedEventArgs> AnswerReceived;
        event EventHandler<OfferReceivedEventArgs> OfferReceived;
        event EventHandler<CandidateReceivedEventArgs> CandidateReceived;
        event EventHandler Disconnect;

        Task StartAsync();
        Task StopAsync();
        Task SendOfferAsync(string sdp);
        Task SendCandidateAsync(string sdpMid, int sdpMLineIndex, string sdp);
    }
}
