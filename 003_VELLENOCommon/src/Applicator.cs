/*
 * Reads ID cards in a background loop through the native SynIDCardAPI library and passes each
 * successful read to a caller-supplied callback. SGIDBasic only declares the native entry points.
 * SGIDManager.StartRead starts a thread running ConstRead, which builds one SGIDReader, applies
 * the library's output settings once, then calls Read every 500 ms with no exit condition. Each
 * Read pass finds the reader, opens its port, reads one card into an IDCardData record and closes
 * the port again. Started threads are kept in a static table keyed by an increasing index, which
 * StopRead uses to abort a loop and drop its entry.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO.Ports;
using System.Threading;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VELLENO.Common
{
    /// <summary>
    /// Extern declarations only; each returns an Int32 status, and the shown caller treats 0 as
    /// success. A "ref Byte" parameter is given the first element of a caller-owned array, so the
    /// native side reads or writes through that array's memory; the caller must size the array for
    /// whatever the library writes there.
    /// </summary>
    internal class SGIDBasic
    {
        // SGIDÈ´¦ÀíÀà»ù´¡½¨Á¢ÀàÁ¬½ÓSynIDCardAPI.dllÀïµÄº¯Êý
        [DllImport("SynIDCardAPI.dll", CharSet = CharSet.Ansi)]
        public static extern Int32 Syn_SetMaxRFByte(Int32 iPort, Byte ucByte, Int32 iIfOpen);

        [DllImport("SynIDCardAPI.dll", CharSet = CharSet.Ansi)]
        public static extern Int32 Syn_GetCOMBaud(Int32 iPort, ref UInt32 puiBaudRate);

        [DllImport("SynIDCardAPI.dll", CharSet = CharSet.Ansi)]
        public static extern Int32 Syn_SetCOMBaud(Int32 iPort, UInt32 uiCurrBaud, UInt32 uiSetBaud);

        [DllImport("SynIDCardAPI.dll", CharSet = CharSet.Ansi)]
        public static extern Int32 Syn_OpenPort(Int32 iPort);

        [DllImport("SynIDCardAPI.dll", CharSet = CharSet.Ansi)]
        public static extern Int32 Syn_ClosePort(Int32 iPort);

        [DllImport("SynIDCardAPI.dll", CharSet = CharSet.Ansi)]
        public static extern Int32 Syn_ResetSAM(Int32 iPort, Int32 iIfOpen);

        [DllImport("SynIDCardAPI.dll", CharSet = CharSet.Ansi)]
        public static extern Int32 Syn_GetSAMStatus(Int32 iPort, Int32 iIfOpen);

        [DllImport("SynIDCardAPI.dll", CharSet = CharSet.Ansi)]
        public static extern Int32 Syn_GetSAMID(Int32 iPort, ref Byte pucSAMID, Int32 iIfOpen);

        [DllImport("SynIDCardAPI.dll", CharSet = CharSet.Ansi)]
        public static extern Int32 Syn_GetSAMIDToStr(Int32 iPort, ref Byte pcSAMID, Int32 iIfOpen);
        /// <summary>
        /// Ñ°¿¨º¯Êý
        /// <param name="iPort">¶Á¿¨Æ÷¶Ë¿Ú¡£USBÇýÈí£¨V3.0°æ£©Ê¹ÓÃUSB¶Ë¿ÚºÅ1001~1016; USBÇýÈí£¨V2.0°æ£©Ê¹ÓÃUSB¶Ë¿ÚºÅ¼ä¸ô16£¬·Ö±ðÎª1001~1016 ,2001~2016 ,3001~3016 ...Ê¹ÓÃ¸÷¸ö´®¿Ú</param>
        /// </summary>
        [DllImport("SynIDCardAPI.dll", CharSet = CharSet.Ansi)]
        public static extern Int32 Syn_StartFindIDCard(Int32 iPort, ref Byte pucIIN, Int32 iIfOpen);

        [DllImport("SynIDCardAPI.dll", CharSet = CharSet.Ansi)]
        public static extern Int32 Syn_SelectIDCard(Int32 iPort, ref Byte pucSN, Int32 iIfOpen);

        [DllImport("SynIDCardAPI.dll", CharSet = CharSet.Ansi)]
        public static extern Int32 Syn_ReadBaseMsg(Int32 iPort, ref Byte pucCHMsg, ref UInt32 puiCHMsgLen, ref Byte pucPHMsg, ref UInt32 puiPHMsgLen, Int32 iIfOpen);

        [DllImport("SynIDCardAPI.dll", CharSet = CharSet.Ansi)]
        public static extern Int32 Syn_ReadIINSNDN(Int32 iPort, ref Byte pucIINSNDN, Int32 iIfOpen);

        [DllImport("SynIDCardAPI.dll", CharSet = CharSet.Ansi)]
        public static extern Int32 Syn_ReadBaseMsgToFile(Int32 iPort, ref Byte pcCHMsgFileName, ref UInt32 puiCHMsgFileLen, ref Byte pcPHMsgFileName, ref UInt32 puiPHMsgFileLen, Int32 iIfOpen);

        [DllImport("SynIDCardAPI.dll", CharSet = CharSet.Ansi)]
        public static extern Int32 Syn_ReadIINSNDNToASCII(Int32 iPort, ref Byte pucIINSNDN, Int32 iIfOpen);

        [DllImport("SynIDCardAPI.dll", CharSet = CharSet.Ansi)]
        public static extern Int32 Syn_ReadNewAppMsg(Int32 iPort, ref Byte pucAppMsg, ref UInt32 puiAppMsgLen, Int32 iIfOpen);

        [DllImport("SynIDCardAPI.dll", CharSet = CharSet.Ansi)]
        public static extern Int32 Syn_GetBmp(Int32 iPort, ref Byte Wlt_File);

        /// <summary>
        /// ¶Á¿¨º¯Êý
        /// </summary>
        /// <param name="iPortID"></param>
        /// <param name="iIfOpen"></param>
        /// <param name="pIDCardData"></param>
        /// <returns></returns>
        [DllImport("SynIDCardAPI.dll", CharSet = CharSet.Ansi)]
        public static extern Int32 Syn_ReadMsg(Int32 iPortID, Int32 iIfOpen, ref SGIDManager.IDCardData pIDCardData);

        /// <summary>
        /// ²éÕÒÉè±¸²¢ÇÒ»ñÈ¡¶Ë¿Ú
        /// </summary>
        /// <returns>¶Ë¿ÚID<=16£¬Ê§°Ü=-1</returns>
        [DllImport("SynIDCardAPI.dll", CharSet = CharSet.Ansi)]
        public static extern int Syn_FindReader();

        /// <summary>
        /// The path buffer must end in a zero byte, which is why SetBasicSettings appends "\0"
        /// before encoding it.
        /// </summary>
        [DllImport("SynIDCardAPI.dll", CharSet = CharSet.Ansi)]
        public static extern Int32 Syn_SetPhotoPath(Int32 iOption, ref Byte cPhotoPath);

        [DllImport("SynIDCardAPI.dll", CharSet = CharSet.Ansi)]
        public static extern Int32 Syn_SetPhotoType(Int32 iType);

        [DllImport("SynIDCardAPI.dll", CharSet = CharSet.Ansi)]
        public static extern Int32 Syn_SetPhotoName(Int32 iType);

        [DllImport("SynIDCardAPI.dll", CharSet = CharSet.Ansi)]
        public static extern Int32 Syn_SetSexType(Int32 iType);

        [DllImport("SynIDCardAPI.dll", CharSet = CharSet.Ansi)]
        public static extern Int32 Syn_SetNationType(Int32 iType);

        [DllImport("SynIDCardAPI.dll", CharSet = CharSet.Ansi)]
        public static extern Int32 Syn_SetBornType(Int32 iType);

        [DllImport("SynIDCardAPI.dll", CharSet = CharSet.Ansi)]
        public static extern Int32 Syn_SetUserLifeBType(Int32 iType);

        [DllImport("SynIDCardAPI.dll", CharSet = CharSet.Ansi)]
        public static extern Int32 Syn_SetUserLifeEType(Int32 iType, Int32 iOption);
    }


    /// <summary>
    /// Runs one open-read-close pass against the card reader and hands a successful read to the
    /// stored callback; ConstRead calls it repeatedly on one thread.
    /// </summary>
    internal class SGIDReader
    {
        /// <summary>
        /// Assigned only in the constructor and invoked with the card record after each successful
        /// read.
        /// </summary>
        private SGIDInvokeProcess ToInvoke;

        public SGIDReader(SGIDInvokeProcess _ToInvoke)
        {
            // Combining a delegate with the still-null field just yields the given delegate, so
            // this acts as a plain assignment.
            this.ToInvoke += _ToInvoke;
        }

        /// <summary>
        /// Order matters: find reader, open port, set the RF byte, find and select the card, read
        /// the record, then close. Returning early before the open leaves nothing to close; any
        /// exit after the open goes through a close.
        /// </summary>
        internal void Read()
        {
            Int32 ret = 0;
            Int32 iPort = 0;
            // Filled by marshaling when passed by ref to Syn_ReadMsg; its layout must match the
            // native record.
            SGIDManager.IDCardData idcard = new SGIDManager.IDCardData();
            // Scratch buffers for the find and select calls; their contents are not read
            // afterwards.
            Byte[] sn = new Byte[4];
            Byte[] IINSNDN = new Byte[8];
            // The reader is searched for again on every pass, so a reader that shows up on another
            // port is picked up on the next pass.
            iPort = SGIDBasic.Syn_FindReader();
            // Any result below 1000, including a negative failure code, ends the pass before a
            // port is opened.
            if (iPort < 1000)
            {
                return;
            }
            // A nonzero status means the open failed, so there is no port to close.
            if (SGIDBasic.Syn_OpenPort(iPort) != 0)
            {
                return;
            }
            // The port is open from here on, so this early exit has to close it itself; later
            // exits rely on the finally block.
            if (SGIDBasic.Syn_SetMaxRFByte((int)iPort, 0x50, 0) != 0)
            {
                SGIDBasic.Syn_ClosePort(iPort);
                return;
            }
            try
            {
                // Only the status of Syn_ReadMsg decides whether a card is delivered; the statuses
                // of the find and select calls are overwritten before anything looks at them.
                ret = SGIDBasic.Syn_StartFindIDCard((int)iPort, ref sn[0], 0);

                ret = SGIDBasic.Syn_SelectIDCard((int)iPort, ref IINSNDN[0], 0);
                ret = SGIDBasic.Syn_ReadMsg((int)iPort, 0, ref idcard);
                if (ret == 0)
                {
                    // The callback runs on the reader thread started by StartRead, not on a UI
                    // thread, so a handler that touches WinForms controls has to marshal onto
                    // their thread. If the callback throws, the catch below ends the pass and the
                    // port is still closed.
                    ToInvoke.Invoke(idcard);
                }
            }
            catch (Exception)
            {
                // An exception from a native call or from the callback ends only this pass;
                // ConstRead goes on to the next one after its pause.
                return;
            }
            finally
            {
                // The port opened above is closed at the end of every pass.
                SGIDBasic.Syn_ClosePort(iPort);
            }
        }

        /// <summary>
        /// Sets library-wide output options (photo folder, photo type and name, and text formats
        /// for the card fields) using codes defined by the native library. ConstRead calls it once
        /// per thread, before the first Read.
        /// </summary>
        internal void SetBasicSettings()
        {
            byte[] byPath = new byte[255];
            // The 255-byte array is replaced by the encoded path. The text is encoded with the
            // system default ANSI code page to match CharSet.Ansi, and "\0" marks its end for the
            // native side.
            byPath = System.Text.Encoding.Default.GetBytes(CommonData.TempImagePath + "\0");
            SGIDBasic.Syn_SetPhotoPath((int)2, ref byPath[0]);//Ê×ÏÈÉèÖÃ±£´æÕÕÆ¬»º´æÂ·¾¶£¬Ä¬ÈÏÎªWLT×Ö·û´®£¨Ò»°ãÔÚ°²×°Ä¿Â¼£©
            SGIDBasic.Syn_SetPhotoType(1);//±£´æÕÕÆ¬¸ñÊ½£¬Ä¬ÈÏ½öWLT
            SGIDBasic.Syn_SetPhotoName(3);//±£´æÕÕÆ¬ÎÄ¼þÃû£¬²»´øºó×º
            SGIDBasic.Syn_SetSexType(1);//ÐÔ±ð×ªÎª´óÐ´ÎÄ×Ö
            SGIDBasic.Syn_SetNationType(1);//Ãû×åÎªººÓï×Ö·û
            SGIDBasic.Syn_SetBornType(3);//ÉèÖÃÈÕÆÚ¸ñÊ½yyyymmdd¸ñÊ½
            SGIDBasic.Syn_SetUserLifeBType(3);//ÓÐÐ§ÆðÊ¼ÈÕÆÚyyyymmdd
            SGIDBasic.Syn_SetUserLifeEType(3, 1);//ÓÐÐ§ÆÚÏÞÖÕÖ¹ÈÕÆÚyyyymmdd
        }
    }

    /// <summary>
    /// Public entry point: start and stop background card-reading loops, plus the record type that
    /// the native read fills.
    /// </summary>
    public class SGIDManager
    {
        /// <summary>
        /// Incremented before each start, so the first StartRead returns 1 and the second returns
        /// 2; an index is never handed out twice.
        /// </summary>
        static int ThreadIndex = 0;
        /// <summary>
        /// Maps each index returned by StartRead to its Thread, so StopRead can find the thread
        /// again.
        /// </summary>
        static Hashtable ThreadPool = new Hashtable();

        #region ½Ó¿Ú(OutPut)
        /// <summary>
        /// Each call starts an independent loop, so two calls give two threads that each poll the
        /// reader. The returned index is the only handle for stopping that loop.
        /// </summary>
        public static int StartRead(SGIDInvokeProcess ToInvoke)
        {
            Thread th = new Thread(new ParameterizedThreadStart(ConstRead));
            ThreadIndex++;
            ThreadPool.Add(ThreadIndex, th);
            th.Start(ToInvoke);
            return ThreadIndex;
        }

        /// <summary>
        /// The parameter hides the static field of the same name, so every use of ThreadIndex here
        /// means the caller's index. An unknown index does nothing, and a known one is always
        /// removed from the table.
        /// </summary>
        public static void StopRead(int ThreadIndex)
        {
            if (ThreadPool.ContainsKey(ThreadIndex))
            {
                Thread th = ThreadPool[ThreadIndex] as Thread;
                if (th == null)
                {
                    ThreadPool.Remove(ThreadIndex);
                    return;
                }
                // The abort lands inside the loop thread; if it arrives during a pass, Read's
                // finally block still closes that pass's port.
                th.Abort();
                ThreadPool.Remove(ThreadIndex);
            }

        }
        #endregion

        #region ÄÚ²¿º¯Êý(¶ÁÈ¡)

        /// <summary>
        /// Receives the callback as object because it is started through ParameterizedThreadStart;
        /// an argument that is not an SGIDInvokeProcess ends the thread at once. Exceptions from a
        /// pass are absorbed inside Read, so this catch logs failures from SetBasicSettings, from
        /// the sleep, or from the abort raised by StopRead.
        /// </summary>
        private static void ConstRead(object ToInvokeObj)
        {
            try
            {
                SGIDInvokeProcess ToInvoke = ToInvokeObj as SGIDInvokeProcess;
                if (ToInvoke == null)
                    return;

                SGIDReader reader = new SGIDReader(ToInvoke);
                reader.SetBasicSettings();
                while (true)
                {
                    reader.Read();
                    // Paces the passes 500 ms apart. Nothing here remembers a card that was
                    // already delivered, so each successful pass calls the callback again.
                    System.Threading.Thread.Sleep(500);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteLog(ex);
            }
        }
        #endregion

        #region ½á¹¹Ìå

        /// <summary>
        /// Sequential layout with Pack = 1 and in-line fixed string buffers, ANSI by default, so
        /// the fields add up to 32+6+20+18+72+38+32+18+18+38+255 = 547 bytes. Field order and
        /// SizeConst values define the record the native read writes into, so they cannot change on
        /// their own.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct IDCardData
        {
            [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string Name;
            [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 6)]
            public string Sex;
            [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string Nation;
            [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 18)]
            public string Born;
            [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 72)]
            public string Address;
            [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 38)]
            public string IDCardNo;
            [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string GrantDept;
            [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 18)]
            public string UserLifeBegin;
            [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 18)]
            public string UserLifeEnd;
            [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 38)]
            public string reserved;
            [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 255)]
            public string PhotoFileName;
        }
        #endregion
    }
}
