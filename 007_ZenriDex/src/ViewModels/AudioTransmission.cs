/*
 * Values and the encoder used by the audio transmitters: how audio reaches a camera, the
 * idle value of a transmitter's state field, and the G.711 mu-law encoding of recorded sound.
 */
namespace ZenriDex.ViewModels
{
    public enum AudioTransmissionMethod
    {
        None,
        RecordAndSend
    }

    /// <summary>
    /// Values of AudioTransmitterBase.state.
    /// </summary>
    public static class TransmissionState
    {
        public const int Inactive = 0;
    }

    public static class MuLawEncoder
    {
        private const int Bias = 0x84;
        private const int Clip = 32635;

        /// <summary>
        /// Encodes 16-bit little-endian PCM samples into one mu-law byte each.
        /// </summary>
        public static byte[] MuLawEncode(byte[] data)
        {
            var output = new byte[data.Length / 2];
            for (int i = 0; i < output.Length; i++)
            {
                output[i] = MuLawEncode((short)(data[2 * i] | (data[2 * i + 1] << 8)));
            }
            return output;
        }

        public static byte MuLawEncode(short pcm)
        {
            int sample = pcm;
            int sign = (sample >> 8) & 0x80;
            if (sign != 0)
            {
                sample = -sample;
            }
            if (sample > Clip)
            {
                sample = Clip;
            }
            sample += Bias;
            int exponent = 7;
            for (int mask = 0x4000; (sample & mask) == 0 && exponent > 0; mask >>= 1)
            {
                exponent--;
            }
            int mantissa = (sample >> (exponent + 3)) & 0x0F;
            return (byte)~(sign | (exponent << 4) | mantissa);
        }
    }
}
