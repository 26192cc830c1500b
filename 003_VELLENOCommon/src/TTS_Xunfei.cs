/*
 * Turns text into speech through the native engine wrapped by TTSDll, builds a WAV stream in
 * memory from the returned audio and plays it with SoundPlayer. InitEngine must run first, because
 * it sets Is32, which TTSDll reads on every call, and it logs in. Speak and Speak_Sequence queue
 * _Speak on the thread pool. _Speak opens a session, sends the text, polls for audio chunks,
 * writes a header in front of them and ends the session in its finally block. Callers never learn
 * of a failure: errors are logged in InitEngine and swallowed in _Speak.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Media;
using System.Runtime.InteropServices;
using System.Data;


namespace VELLENO.Common
{
    public class TTS_Xunfei
    {
        /// <summary>
        /// _Speak's catch raises this by 100 each time the error message contains a specific text,
        /// but only while it is below 2000. Starting from 1000, it stops at 2000 after ten such
        /// failures.
        /// </summary>
        public static int sleepTime = 1000;
        /// <summary>
        /// Defaults to false, so TTSDll uses the 64-bit library until InitEngine runs.
        /// </summary>
        public static bool Is32 = false;
        public static void InitEngine()
        {
            try
            {
                if (System.IntPtr.Size == 4)
                {
                    Is32 = true;
                }
                else
                {
                    Is32 = false;
                }
                // A nonzero code is thrown and then caught just below, so a failed login is only
                // logged and later calls still go ahead.
                int ret = TTSDll.MSPLogin(string.Empty, string.Empty, "appid=YOUR_APP_ID");
                if (ret != 0)
                {
                    throw (new Exception("登陆错误，错误代码：" + ret));
                }
            }
            catch (Exception Ex)
            {
                LogManager.WriteLog(Ex);
            }
        }
        /// <summary>
        /// Empty text is ignored. Null text throws NullReferenceException on the caller's thread,
        /// because Length is read before anything is queued.
        /// </summary>
        public static void Speak(string SpeekText)
        {
            if (SpeekText.Length > 0)
            {
                ThreadPool.QueueUserWorkItem(o => _Speak(SpeekText, 1));
            }
        }

        public static void Speak_Sequence(string SpeekText, int times)
        {
            if (SpeekText.Length > 0)
            {
                ThreadPool.QueueUserWorkItem(o => _Speak(SpeekText, times));
            }
        }

        private static void _Speak(string SpeekText, int times)
        {
            int errorCode = 0;
            string sessionID = string.Empty;
            try
            {
                // errorCode is checked rather than the returned pointer. A nonzero code jumps to
                // the catch, and the finally still calls QTTSSessionEnd with sessionID still
                // empty.
                IntPtr intPtrTemp = TTSDll.QTTSSessionBegin("vcn=xiaoyan, spd = 50, vol = 50", ref errorCode);
                if (errorCode != 0)
                {
                    throw (new Exception("初始化TTS引会话错误，错误代码：" + errorCode));
                }
                sessionID = Ptr2Str(intPtrTemp);
                // The length passed is the byte count in Encoding.Default, so 4 ASCII characters
                // give 4. This matches the ANSI string the native call receives.
                errorCode = TTSDll.QTTSTextPut(sessionID, SpeekText, (uint)Encoding.Default.GetByteCount(SpeekText), string.Empty);

                if (errorCode != 0)
                {
                    throw (new Exception("向服务器发送数据，错误代码：" + errorCode));
                }

                MemoryStream str = new MemoryStream();
                // Reserves room for the WAV header, which is written over these 44 zero bytes once
                // the audio length is known.
                str.Write(new byte[44], 0, 44);

                SynthStatus synthStatus = SynthStatus.TTS_FLAG_STILL_HAVE_DATA;
                int audioLen = 0;
                int again = 0;
                while (synthStatus == SynthStatus.TTS_FLAG_STILL_HAVE_DATA)
                {
                    IntPtr intPtr = TTSDll.QTTSAudioGet(sessionID, ref audioLen, ref synthStatus, ref errorCode);
                    // A nonzero errorCode returns at once without playing anything, and the
                    // finally block still ends the session. Every pass that gets past this check
                    // sleeps 100 ms.
                    if (errorCode != 0)
                    {
                        return;
                    }
                    Thread.Sleep(100);
                    if (audioLen > 0 && intPtr != IntPtr.Zero)
                    {
                        byte[] data = new byte[audioLen];
                        Marshal.Copy(intPtr, data, 0, audioLen);
                        str.Write(data, 0, data.Length);
                    }
                    else if (synthStatus == SynthStatus.TTS_FLAG_STILL_HAVE_DATA)
                    {
                        // Empty chunks are retried every 100 ms, up to 50 times (about 5 seconds),
                        // before giving up without playing. An empty chunk with the finished status
                        // ends the loop and the audio is played.
                        again += 1;
                        if (again > 50)
                        {
                            return;
                        }
                    }
                }


                // The data length excludes the 44 reserved bytes. For example, a stream of 32044
                // bytes gives 32000 bytes of audio, which is one second at the header's 32000
                // bytes per second.
                WAVE_Header wavH = getWave_Header((int)str.Length - 44);
                byte[] StructBytes = StructToBytes(wavH);
                str.Position = 0;
                str.Write(StructBytes, 0, StructBytes.Length);
                str.Position = 0;
                System.Media.SoundPlayer player = new System.Media.SoundPlayer(str);
                player.Stop();
                // Play returns at once and plays in the background. PlaySync blocks this worker
                // thread until each run ends, so repeats play one after another instead of cutting
                // each other off.
                if (times == 1)
                {
                    player.Play();
                }
                else
                {
                    for (int i = 0; i < times; i++)
                    {
                        player.PlaySync();
                    }
                }

            }
            catch (Exception Ex)
            {
                if (Ex.Message.Contains("值不能为空"))
                {
                    if (sleepTime < 2000)
                    {
                        sleepTime += 100;
                    }
                }
            }
            finally
            {
                errorCode = TTSDll.QTTSSessionEnd(sessionID, "");
            }
        }
        private static byte[] StructToBytes(object structure)
        {
            int size = Marshal.SizeOf(structure);
            IntPtr buffer = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(structure, buffer, false);
                byte[] bytes = new byte[size];
                Marshal.Copy(buffer, bytes, 0, size);
                return bytes;
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }
        /// <summary>
        /// Reads bytes one at a time up to the first zero byte and decodes them with
        /// Encoding.Default. A zero pointer makes ReadByte fail.
        /// </summary>
        private static string Ptr2Str(IntPtr p)
        {
            List<byte> byteList = new List<byte>();
            while (Marshal.ReadByte(p) != 0)
            {
                byteList.Add(Marshal.ReadByte(p));
                p = new IntPtr((p.ToInt64() + 1));
            }
            byte[] arr = byteList.ToArray();
            return System.Text.Encoding.Default.GetString(byteList.ToArray());
        }

        private void SetStream(Stream st)
        {

        }

        private static WAVE_Header getWave_Header(int data_len)
        {
            WAVE_Header waveHeader = new WAVE_Header();
            waveHeader.RIFF_ID = 0x46464952;
            // File_Size counts everything after the header's first 8 bytes, that is, the 36
            // remaining header bytes plus the data. AvgBytesPerSec 0x7d00 is 32000, which equals
            // 16000 samples per second times BlockAlign 2 (one channel of 16-bit samples).
            waveHeader.File_Size = data_len + 36;
            waveHeader.RIFF_Type = 0x45564157;
            waveHeader.FMT_ID = 0x20746D66;
            waveHeader.FMT_Size = 16;
            waveHeader.FMT_Tag = 0x0001;
            waveHeader.FMT_Channel = 0x0001;
            waveHeader.FMT_SamplesPerSec = 16000;
            waveHeader.AvgBytesPerSec = 0x7d00;
            waveHeader.BlockAlign = 2;
            waveHeader.BitsPerSample = 0x0010;
            waveHeader.DATA_ID = 0x61746164;
            waveHeader.DATA_Size = data_len;
            return waveHeader;
        }
    }
}
