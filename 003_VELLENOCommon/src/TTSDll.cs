/*
 * Routes each speech-engine call to one of two sets of P/Invoke declarations that differ only in
 * the native library they bind: msc.dll for a 32-bit process and msc_x64.dll for a 64-bit one.
 * TTSDll is the entry point the rest of the code uses. Each of its methods reads TTS_Xunfei.Is32,
 * forwards its arguments unchanged to TTSDll32 or TTSDll64, and returns the native result as it
 * is. Is32 starts as false and is set only in TTS_Xunfei.InitEngine, so calls made before
 * InitEngine go to the 64-bit library. A library is loaded on the first call that reaches it, so
 * only the library that is actually called has to be present.
 */
using System;
using System.Runtime.InteropServices;

namespace VELLENO.Common
{
    /// <summary>
    /// Each method has the same two-branch shape. A new entry point therefore needs a matching
    /// declaration in both TTSDll32 and TTSDll64, plus a forwarding method here.
    /// </summary>
    internal class TTSDll
    {
        /// <summary>
        /// Fills audioLen, synthStatus and errorCode through the ref arguments and returns a
        /// pointer to the audio chunk. TTS_Xunfei._Speak copies audioLen bytes from that pointer
        /// and keeps calling while synthStatus says more data remains.
        /// </summary>
        public static IntPtr QTTSAudioGet(String sessionID, ref int audioLen, ref SynthStatus synthStatus, ref int errorCode)
        {
            if (TTS_Xunfei.Is32)
            {
                return TTSDll32.QTTSAudioGet(sessionID, ref audioLen, ref synthStatus, ref errorCode);
            }
            else
            {
                return TTSDll64.QTTSAudioGet(sessionID, ref audioLen, ref synthStatus, ref errorCode);
            }
        }

        public static IntPtr QTTSAudioInfo(String sessionID)
        {
            if (TTS_Xunfei.Is32)
            {
                return TTSDll32.QTTSAudioInfo(sessionID);
            }
            else
            {
                return TTSDll64.QTTSAudioInfo(sessionID);
            }
        }

        /// <summary>
        /// valueLen is passed by reference, so the native side can write a length back into the
        /// caller's variable.
        /// </summary>
        public static int QTTSGetParam(String sessionID, String paramName, String paramValue, ref uint valueLen)
        {
            if (TTS_Xunfei.Is32)
            {
                return TTSDll32.QTTSGetParam(sessionID, paramName, paramValue, ref valueLen);
            }
            else
            {
                return TTSDll64.QTTSGetParam(sessionID, paramName, paramValue, ref valueLen);
            }
        }

        public static int QTTSInit(String configs)
        {
            if (TTS_Xunfei.Is32)
            {
                return TTSDll32.QTTSInit(configs);
            }
            else
            {
                return TTSDll64.QTTSInit(configs);
            }
        }

        /// <summary>
        /// Returns a pointer to the session identifier and reports status in errorCode. _Speak
        /// checks errorCode, not the pointer, and turns the pointer into a string with Ptr2Str
        /// before passing it to the other session calls.
        /// </summary>
        public static IntPtr QTTSSessionBegin(String _params, ref int errorCode)
        {
            if (TTS_Xunfei.Is32)
            {
                return TTSDll32.QTTSSessionBegin(_params, ref errorCode);
            }
            else
            {
                return TTSDll64.QTTSSessionBegin(_params, ref errorCode);
            }
        }

        public static int QTTSSessionEnd(String sessionID, String hints)
        {
            if (TTS_Xunfei.Is32)
            {
                return TTSDll32.QTTSSessionEnd(sessionID, hints);
            }
            else
            {
                return TTSDll64.QTTSSessionEnd(sessionID, hints);
            }
        }

        /// <summary>
        /// textLen is a byte count, not a character count. The default DllImport marshaling passes
        /// the string as ANSI bytes, which is why _Speak measures it with Encoding.Default.
        /// </summary>
        public static int QTTSTextPut(String sessionID, String textString, uint textLen, String _params)
        {
            if (TTS_Xunfei.Is32)
            {
                return TTSDll32.QTTSTextPut(sessionID, textString, textLen, _params);
            }
            else
            {
                return TTSDll64.QTTSTextPut(sessionID, textString, textLen, _params);
            }
        }

        /// <summary>
        /// InitEngine calls this with an empty username and password and treats any nonzero result
        /// as a login failure.
        /// </summary>
        public static int MSPLogin(String username, String password, String configs)
        {
            if (TTS_Xunfei.Is32)
            {
                return TTSDll32.MSPLogin(username, password, configs);
            }
            else
            {
                return TTSDll64.MSPLogin(username, password, configs);
            }
        }

        public static int MSPLogout()
        {
            if (TTS_Xunfei.Is32)
            {
                return TTSDll32.MSPLogout();
            }
            else
            {
                return TTSDll64.MSPLogout();
            }
        }
    }

    /// <summary>
    /// Declarations bound to msc.dll, used when Is32 is true. No CharSet or CallingConvention is
    /// given, so strings go as ANSI and the platform's default calling convention applies.
    /// </summary>
    internal class TTSDll32
    {
        /// <summary>
        /// QTTSAudioGet
        /// </summary>
        [DllImport("msc.dll", EntryPoint = "QTTSAudioGet")]
        public static extern IntPtr QTTSAudioGet(String sessionID, ref int audioLen, ref SynthStatus synthStatus, ref int errorCode);

        /// <summary>
        /// QTTSAudioInfo
        /// </summary>
        [DllImport("msc.dll", EntryPoint = "QTTSAudioInfo")]
        public static extern IntPtr QTTSAudioInfo(String sessionID);

        /// <summary>
        /// QTTSGetParam
        /// </summary>
        [DllImport("msc.dll", EntryPoint = "QTTSGetParam")]
        public static extern int QTTSGetParam(String sessionID, String paramName, String paramValue, ref UInt32 valueLen);

        /// <summary>
        /// QTTSInit
        /// </summary>
        [DllImport("msc.dll", EntryPoint = "QTTSInit")]
        public static extern int QTTSInit(String configs);

        /// <summary>
        /// QTTSSessionBegin
        /// </summary>
        [DllImport("msc.dll", EntryPoint = "QTTSSessionBegin")]
        public static extern IntPtr QTTSSessionBegin(String _params, ref int errorCode);

        /// <summary>
        /// QTTSSessionEnd
        /// </summary>
        [DllImport("msc.dll", EntryPoint = "QTTSSessionEnd")]
        public static extern int QTTSSessionEnd(String sessionID, String hints);

        /// <summary>
        /// QTTSTextPut
        /// </summary>
        [DllImport("msc.dll", EntryPoint = "QTTSTextPut")]
        public static extern int QTTSTextPut(String sessionID, String textString, UInt32 textLen, String _params);

        /// <summary>
        /// Same library and default marshaling as the entries above; reached only through
        /// TTSDll.MSPLogin.
        /// </summary>
        [DllImport("msc.dll", EntryPoint = "MSPLogin")]
        public static extern int MSPLogin(String username, String password, String configs);

        [DllImport("msc.dll", EntryPoint = "MSPLogout")]
        public static extern int MSPLogout();
    }

    /// <summary>
    /// Mirror of TTSDll32 bound to msc_x64.dll. The signatures must stay identical so that TTSDll
    /// can call either class with the same arguments.
    /// </summary>
    internal class TTSDll64
    {
        /// <summary>
        /// QTTSAudioGet
        /// </summary>
        [DllImport("msc_x64.dll", EntryPoint = "QTTSAudioGet")]
        public static extern IntPtr QTTSAudioGet(String sessionID, ref int audioLen, ref SynthStatus synthStatus, ref int errorCode);

        /// <summary>
        /// QTTSAudioInfo
        /// </summary>
        [DllImport("msc_x64.dll", EntryPoint = "QTTSAudioInfo")]
        public static extern IntPtr QTTSAudioInfo(String sessionID);

        /// <summary>
        /// QTTSGetParam
        /// </summary>
        [DllImport("msc_x64.dll", EntryPoint = "QTTSGetParam")]
        public static extern int QTTSGetParam(String sessionID, String paramName, String paramValue, ref UInt32 valueLen);

        /// <summary>
        /// QTTSInit
        /// </summary>
        [DllImport("msc_x64.dll", EntryPoint = "QTTSInit")]
        public static extern int QTTSInit(String configs);

        /// <summary>
        /// QTTSSessionBegin
        /// </summary>
        [DllImport("msc_x64.dll", EntryPoint = "QTTSSessionBegin")]
        public static extern IntPtr QTTSSessionBegin(String _params, ref int errorCode);

        /// <summary>
        /// QTTSSessionEnd
        /// </summary>
        [DllImport("msc_x64.dll", EntryPoint = "QTTSSessionEnd")]
        public static extern int QTTSSessionEnd(String sessionID, String hints);

        /// <summary>
        /// QTTSTextPut
        /// </summary>
        [DllImport("msc_x64.dll", EntryPoint = "QTTSTextPut")]
        public static extern int QTTSTextPut(String sessionID, String textString, UInt32 textLen, String _params);

        [DllImport("msc_x64.dll", EntryPoint = "MSPLogin")]
        public static extern int MSPLogin(String username, String password, String configs);

        [DllImport("msc_x64.dll", EntryPoint = "MSPLogout")]
        public static extern int MSPLogout();
    }
}
