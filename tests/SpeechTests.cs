/*
 * Checks that a card event is turned into a spoken sentence by filling a template with the class,
 * child, relationship and card-holder names. The announcement appears as a line in a text file in
 * the temp folder, and the tests poll that file. One test sets the template directly, and the
 * other loads it from the ts.cfg shipped beside the program. The speech settings are static, so
 * each test restores them when it finishes.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using DALDEFEN.ClientBiz.Attendance;
using Interface.Persistence;
using Interface.Persistence.OldEntity;
using VELLENO.Common;
using Xunit;

namespace Tests
{
    public class SpeechTests
    {
        /// <summary>Reads the spoken sentences while leaving the file open to the engine's writes.</summary>
        static string Spoken(string file)
        {
            // A missing file reads as empty, so the polling loop keeps waiting instead of
            // throwing.
            if (!File.Exists(file)) return string.Empty;
            // ReadWrite sharing lets the file be opened while the engine still holds it for
            // writing; narrower sharing would make the open fail.
            using (StreamReader reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))) return reader.ReadToEnd();
        }

        [Fact]
        public void Speak_WritesTheAnnouncementThroughTheSpeechEngine()
        {
            // The random suffix makes the sentence unique, so text left in the file by an earlier
            // run cannot satisfy the assertion.
            string name = "小明" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string file = Path.Combine(Path.GetTempPath(), "speech.txt");
            CardEvent e = new CardEvent();
            e.CardHolder = new User("2") { DisplayName = "王芳", Relationship = "妈妈" };
            e.Student = new User("1") { DisplayName = name, ClassName = "大一班", InGarden = "0" };
            TTSChooser.InitEngine();
            TTSSetting.RealtimeVoiceType = "0";
            // Each placeholder takes the matching value: 大一班 for the class, the student's name, 妈妈
            // for the relationship and the holder's name, which gives the expected sentence below.
            TTSSetting.TTSStudentTemplate1 = "[班级][学生]的[关系][姓名]已到";
            try
            {
                // The sentence is spoken on a pool thread, which a busy pool may start late.
                TTSSetting.Speak(e);
                string expected = "大一班" + name + "的妈妈王芳已到";
                // Polls at most 300 times, 100 ms apart, so the test waits about 30 seconds at
                // most.
                for (int i = 0; i < 300 && !Spoken(file).Contains(expected); i++) { Thread.Sleep(100); }
                // Appending NewLine checks that the sentence was written as a whole line.
                Assert.Contains(expected + Environment.NewLine, Spoken(file));
            }
            finally
            {
                TTSSetting.RealtimeVoiceType = "-1";
                TTSSetting.TTSStudentTemplate1 = string.Empty;
            }
        }

        [Fact]
        public void Init_TheShippedTsCfgAnnouncesAChildArriving()
        {
            string name = "小明" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string file = Path.Combine(Path.GetTempPath(), "speech.txt");
            CardEvent e = new CardEvent();
            e.CardHolder = new User("2") { DisplayName = "王芳", Relationship = "妈妈" };
            e.Student = new User("1") { DisplayName = name, ClassName = "小一班", InGarden = "0" };
            TTSChooser.InitEngine();
            // the ts.cfg that the build puts beside the program (the test host runs elsewhere)
            typeof(CommonData).GetField("_TTSSettingFileName", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ts.cfg"));
            TTSSetting.Init();
            try
            {
                TTSSetting.Speak(e);
                // The trailing 园 comes from the shipped template, which differs from the template
                // in the first test.
                string expected = "小一班" + name + "的妈妈王芳已到园";
                for (int i = 0; i < 300 && !Spoken(file).Contains(expected); i++) { Thread.Sleep(100); }
                Assert.Contains(expected + Environment.NewLine, Spoken(file));
            }
            finally { TTSSetting.RealtimeVoiceType = "-1"; }
        }
    }
}
