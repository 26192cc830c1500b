/*
 * Routes speech requests to one of two engine wrappers by a type code: "1" selects TTS_Xunfei and
 * any other value selects TTS_SAPI.
 */
namespace VELLENO.Common
{
    public class TTSChooser
    {
        public static void InitEngine()
        {
            // Initialises both engines, so either type can be used afterwards.
            TTS_Xunfei.InitEngine();
            TTS_SAPI.InitEngine();
        }

        public static void InitEngine(string type)
        {

            if (type == "1")
            {
                TTS_Xunfei.InitEngine();
            }
            else
            {
                TTS_SAPI.InitEngine();
            }

        }


        public static void Speak_Interrupt(string SpeekText, string type)
        {

            if (type == "1")
            {
                TTS_Xunfei.Speak(SpeekText);
            }
            else
            {
                TTS_SAPI.Speak_Interrupt(SpeekText);
            }
        }


        public static void Speak_Sequence(string SpeekText, string type, int RepeatTimes)
        {

            if (type == "1")
            {
                TTS_Xunfei.Speak_Sequence(SpeekText, RepeatTimes);
            }
            else
            {
               // For this engine the repeat count is handled here by calling Speak_Sequence once
               // per repeat, so a RepeatTimes of zero or less speaks nothing.
               for (int i = 0; i < RepeatTimes; i++)
                {
                    TTS_SAPI.Speak_Sequence(SpeekText);
                }
            }
        }

    }
}
