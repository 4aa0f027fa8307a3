/*
 * Provides a WebRTC video encoder factory that advertises a fixed list of codecs but never builds
 * an encoder.
 */
using System.Collections.Generic;
using System.Linq;
using Org.Webrtc;

namespace ZenriDex.Droid.Lib.WebRTC
{
    /// <summary>
    /// Used to construct a fake video encoder factory.
    /// </summary>
    public class FakeVideoEncoderFactory: Java.Lang.Object, IVideoEncoderFactory
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FakeVideoEncoderFactory"/> class.
        /// </summary>
        /// <param name="videoCodecInfos">An enumerable collection of codecs to support.</param>
        public FakeVideoEncoderFactory(IEnumerable<VideoCodecInfo> videoCodecInfos)
        {
            // The sequence is copied once into an array; a null argument makes ToArray throw.
            VideoCodecInfos = videoCodecInfos.ToArray();
        }

        protected VideoCodecInfo[] VideoCodecInfos { get; }
        
        public IVideoEncoder CreateEncoder(VideoCodecInfo p0)
        {
            // Returns null for every requested codec, including the supported ones.
            return null;
        }

        public VideoCodecInfo[] GetSupportedCodecs()
        {
            // The same array instance is returned on every call.
            return VideoCodecInfos;
        }
    }
}
