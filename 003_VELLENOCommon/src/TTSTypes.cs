/*
 * Declares the synthesis status flag that QTTSAudioGet results are checked against, and the WAV
 * file header laid out field by field.
 */
using System.Runtime.InteropServices;

namespace VELLENO.Common
{
    /// <summary>
    /// QTTSAudioGet 返回的合成状态
    /// </summary>
    public enum SynthStatus
    {
        TTS_FLAG_STILL_HAVE_DATA = 1
    }

    /// <summary>
    /// WAV 文件头（44字节）
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct WAVE_Header
    {
        /// <summary>
        /// Sequential layout with these field sizes adds no padding, so the struct marshals to
        /// exactly 44 bytes.
        /// </summary>
        public int RIFF_ID;
        public int File_Size;
        public int RIFF_Type;
        public int FMT_ID;
        public int FMT_Size;
        public short FMT_Tag;
        public short FMT_Channel;
        public int FMT_SamplesPerSec;
        public int AvgBytesPerSec;
        public short BlockAlign;
        public short BitsPerSample;
        public int DATA_ID;
        public int DATA_Size;
    }
}
