/*
 * Keeps the text-to-speech settings in static fields, loads them from a text file, writes them
 * back, and chooses which template to speak for a card event. Init reads one voice-type line and
 * then four "repeat;Base64" lines in a fixed order: student 1, student 2, teacher 1, teacher 2.
 * SaveToConfig writes the same order, so the two methods must change together. Speak(CardEvent)
 * picks a template from the user type and InGarden value and hands it to the four-argument Speak.
 * That overload stays silent when the voice type is "-1" or the template or rendered text is
 * empty. Both Speak overloads log exceptions instead of throwing.
 */
using System;
using System.IO;
using Interface.Persistence;
using System.Xml.Serialization;
using VELLENO.Common;
using System.Text;
namespace DALDEFEN.ClientBiz.Attendance
{
    public class TTSSetting
    {
        /// <summary>
        /// Used for a student whose InGarden is "0". In the file it is stored as UTF-8 text encoded
        /// in Base64. Its repeat count defaults to 1.
        /// </summary>
        public static string TTSStudentTemplate1 = string.Empty;
        public static int TTSStudentRepeatTimes1 = 1;

        /// <summary>
        /// Used for a student whose InGarden is any value other than "0".
        /// </summary>
        public static string TTSStudentTemplate2 = string.Empty;
        public static int TTSStudentRepeatTimes2 = 1;

        /// <summary>
        /// Used for a teacher (user type "3") whose InGarden is "0". The second teacher pair covers
        /// every other InGarden value.
        /// </summary>
        public static string TTSTeacherTemplate1 = string.Empty;
        public static int TTSTeacherRepeatTimes1 = 1;

        public static string TTSTeacherTemplate2 = string.Empty;
        public static int TTSTeacherRepeatTimes2 = 1;

        /// <summary>
        /// The value "-1" turns speech off; both Speak overloads check for it. Init also resets a
        /// blank first line to "-1".
        /// </summary>
        public static string RealtimeVoiceType = "-1";

        /// <summary>
        /// If the file does not exist, every field keeps its current value. A missing line
        /// (ReadLine returns null) leaves its pair unchanged. Any exception goes to
        /// MsgManager.OnError and stops reading, and the fields already set keep their new values.
        /// </summary>
        public static void Init()
        {
            try
            {
                if (File.Exists(CommonData.TTSSettingFileName))
                {
                    using (StreamReader SR = new StreamReader(CommonData.TTSSettingFileName))
                    {
                        string line = SR.ReadLine();
                        if (line != null)
                        {
                            RealtimeVoiceType = line.Trim();
                            if (RealtimeVoiceType.Length == 0) { RealtimeVoiceType = "-1"; }
                        }
                        line = SR.ReadLine();
                        SetLine(line, ref TTSStudentRepeatTimes1, ref TTSStudentTemplate1);
                        line = SR.ReadLine();
                        SetLine(line, ref TTSStudentRepeatTimes2, ref TTSStudentTemplate2);
                        line = SR.ReadLine();
                        SetLine(line, ref TTSTeacherRepeatTimes1, ref TTSTeacherTemplate1);
                        line = SR.ReadLine();
                        SetLine(line, ref TTSTeacherRepeatTimes2, ref TTSTeacherTemplate2);

                    }
                }
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        /// <summary>
        /// Applies the line only when it splits into exactly two parts, so malformed lines are
        /// ignored. Base64 never contains ';', so the split is unambiguous. Example: "2;SGk=" sets
        /// repeat to 2 and template to "Hi". A non-numeric count or bad Base64 throws to Init.
        /// Because repeat is assigned first, bad Base64 leaves a new repeat with the old template.
        /// </summary>
        private static void SetLine(string line, ref int repeat, ref string template)
        {
            if (line != null)
            {
                line = line.Trim();
                string[] strTemp = line.Split(';');
                if (strTemp.Length == 2)
                {
                    repeat = Convert.ToInt32(strTemp[0]);
                    template = Encoding.UTF8.GetString(Convert.FromBase64String(strTemp[1]));
                }
            }
        }

        /// <summary>
        /// Overwrites the file in UTF-8 with five lines in the order Init reads them. Base64 keeps
        /// ';' and line breaks in a template from corrupting the format. There is no try/catch
        /// here, so I/O errors reach the caller.
        /// </summary>
        public static void SaveToConfig()
        {
            string context ="";
            context += RealtimeVoiceType + Environment.NewLine;
            context+=TTSStudentRepeatTimes1.ToString() + ";" + Convert.ToBase64String(Encoding.UTF8.GetBytes(TTSStudentTemplate1)) + Environment.NewLine;
            context+=TTSStudentRepeatTimes2.ToString() + ";" + Convert.ToBase64String(Encoding.UTF8.GetBytes(TTSStudentTemplate2)) + Environment.NewLine;
            context+=TTSTeacherRepeatTimes1.ToString() + ";" + Convert.ToBase64String(Encoding.UTF8.GetBytes(TTSTeacherTemplate1)) + Environment.NewLine;
            context+=TTSTeacherRepeatTimes2.ToString() + ";" + Convert.ToBase64String(Encoding.UTF8.GetBytes(TTSTeacherTemplate2)) + Environment.NewLine;

            using (StreamWriter SW = new StreamWriter(CommonData.TTSSettingFileName, false, Encoding.UTF8))
            {
                SW.Write(context);
            }
        }

        public static void Speak(CardEvent Event, string Template, int RepeatTimes, string voiceType)
        {
            try
            {
                if (voiceType == "-1")
                {
                    return;
                }
                if (Template == string.Empty)
                {
                    return;
                }
                // TTSManager fills the template from the event. An empty result means there is
                // nothing to say.
                string txtValue = TTSManager.GetSpeakString(Event, Template);
                if (txtValue == string.Empty)
                {
                    return;
                }
                TTSChooser.Speak_Sequence(txtValue, voiceType, RepeatTimes);
            }
            catch (Exception ex)
            {
                LogManager.WriteLog(ex);
            }
        }
        /// <summary>
        /// 播放TTS
        /// </summary>
        public static void Speak(CardEvent Event)
        {
            try
            {
                if (RealtimeVoiceType == "-1")
                {
                    return;
                }
                string Template = string.Empty;
                int RepeatTimes = 1;

                // For user type "2" the student's own InGarden decides the template, and
                // Event.Student must not be null. For type "3" the card holder's InGarden decides.
                // Any other user type is never spoken.
                if (Event.CardHolder.UserType == "2")
                {
                    if (Event.Student == null)
                    {
                        return;
                    }
                    if (Event.Student.InGarden == "0")
                    {
                        Template = TTSStudentTemplate1;
                        RepeatTimes = TTSStudentRepeatTimes1;
                    }
                    else
                    {
                        Template = TTSStudentTemplate2;
                        RepeatTimes = TTSStudentRepeatTimes2;
                    }
                }
                else if (Event.CardHolder.UserType == "3")
                {
                    if (Event.CardHolder.InGarden == "0")
                    {
                        Template = TTSTeacherTemplate1;
                        RepeatTimes = TTSTeacherRepeatTimes1;
                    }
                    else
                    {
                        Template = TTSTeacherTemplate2;
                        RepeatTimes = TTSTeacherRepeatTimes2;
                    }
                }
                else
                {
                    return;
                }
                Speak(Event, Template, RepeatTimes, RealtimeVoiceType);
            }
            catch (Exception ex)
            {
                LogManager.WriteLog(ex);
            }
        }


    }
}
