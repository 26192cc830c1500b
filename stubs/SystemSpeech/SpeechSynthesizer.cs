// Stand-in for System.Speech (the Windows speech engine), which Mono does not have. The loudspeaker is a
// device, so SpeechSynthesizer writes each sentence it is asked to speak as a line of speech.txt in the
// temp folder. It has one voice; selecting any other name throws as the real engine does.
using System;
using System.IO;
using System.Text;

namespace System.Speech.Synthesis
{
    public class VoiceInfo
    {
        internal VoiceInfo(string name) { Name = name; }
        public string Name { get; private set; }
    }

    public class SpeechSynthesizer
    {
        static readonly object fileLock = new object();
        static readonly VoiceInfo textFileVoice = new VoiceInfo("Text file");

        public SpeechSynthesizer() { Voice = textFileVoice; }

        public int Volume { get; set; }
        public int Rate { get; set; }
        public VoiceInfo Voice { get; private set; }

        public void SelectVoice(string name)
        {
            if (name != textFileVoice.Name)
            {
                throw new ArgumentException("Cannot set voice. No matching voice is installed or the voice was disabled.", "name");
            }
            Voice = textFileVoice;
        }

        public void Speak(string textToSpeak)
        {
            lock (fileLock)
            {
                File.AppendAllText(Path.Combine(Path.GetTempPath(), "speech.txt"), textToSpeak + Environment.NewLine, Encoding.UTF8);
            }
        }

        // Each sentence is written at once, so nothing is left pending to cancel.
        public void SpeakAsync(string textToSpeak) { Speak(textToSpeak); }

        public void SpeakAsyncCancelAll() { }
    }
}
