/*
 * Signalling channel of a WebRTC session (used by 008 WebRtcBridge): sends the offer and local
 * candidates, and raises the remote answer, offers, candidates and disconnects.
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
