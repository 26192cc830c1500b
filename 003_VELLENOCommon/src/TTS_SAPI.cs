/*
 * Speaks text through one shared System.Speech synthesizer. InitEngine must run before any
 * speaking call, since every one of them uses the static synth it creates and it also picks a
 * Chinese voice where one is installed. Speak_Interrupt and Speak_Sequence hand the text to a
 * thread-pool work item: the interrupting one cancels pending asynchronous speech and queues the
 * new text, while the sequence one speaks with the blocking call on its pool thread.
 */
using System;
using System.Threading;
using System.Speech.Synthesis;


namespace VELLENO.Common
{
    public class TTS_SAPI
    {
        static SpeechSynthesizer synth;
        public static void InitEngine()
        {
            try
            {
                synth = new SpeechSynthesizer();
                synth.Volume = 100;      // 0...100
                synth.Rate = 0;        // -10...10
                // SelectVoice throws when the named voice is not installed, so each name is tried
                // in turn, and if both fail the default voice stays selected.
                try
                {
                    //默认启用女声中文语音
                    synth.SelectVoice("VW Lily");
                }
                catch
                {
                    //win7之后的系统语音包为中英文混合的女声
                    try
                    {
                        synth.SelectVoice("Microsoft Lili");
                    }
                    catch
                    {
                        //予以忽略，默认系统语音是英文的。
                    }
                }
            }
            catch (Exception ee)
            {
                LogManager.WriteLog(ee);
            }
        }

        public void SpeakChina(string ggg)
        {
            VoiceInfo vi = synth.Voice;
            // Speech is skipped when the current voice has an empty name.
            if (vi.Name.Length > 0)
            {
                synth.SpeakAsync(ggg);
            }
        }

        /// <summary>
        /// 中断当前语音并播报
        /// </summary>
        /// <param name="SpeekText"></param>
        public static void Speak_Interrupt(string SpeekText)
        {
            InterruptSpeaker a1 = new InterruptSpeaker(SpeekText);
            WaitCallback call = new WaitCallback(a1.AsyncSpeack);
            
            // Empty text queues no work item.
            if (SpeekText.Length > 0)
            {
                ThreadPool.QueueUserWorkItem(call);
            }
        }

        /// <summary>
        /// 顺序播报
        /// </summary>
        /// <param name="SpeekText"></param>
        public static void Speak_Sequence(string SpeekText)
        {
            SequenceSpeaker b1 = new SequenceSpeaker(SpeekText);
            WaitCallback call = new WaitCallback(b1.AsyncSpeack);

            if (SpeekText.Length > 0)
            {
                ThreadPool.QueueUserWorkItem(call);
            }
        }

        private sealed class InterruptSpeaker
        {
            public string SpeekText;
            public InterruptSpeaker(string txt)
            {
                SpeekText = txt;
            }
            public void AsyncSpeack(object o)
            {
                VoiceInfo vi = synth.Voice;
                if (vi.Name.Length > 0)
                {
                    // Cancels every queued and in-progress SpeakAsync prompt first, so the new
                    // text plays at once instead of waiting its turn.
                    synth.SpeakAsyncCancelAll();
                    synth.SpeakAsync(SpeekText);
                }
            }
        }

        private sealed class SequenceSpeaker
        {
            public string SpeekText;
            public SequenceSpeaker(string txt)
            {
                SpeekText = txt;
            }
            public void AsyncSpeack(object o)
            {
                if (SpeekText.Length > 0)
                {
                    VoiceInfo vi = synth.Voice;
                    if (vi.Name.Length > 0)
                    {
                        // Uses blocking Speak, so this pool thread stays occupied until the whole
                        // text has been spoken.
                        synth.Speak(SpeekText);
                    }
                }
            }
        }
    }
}
