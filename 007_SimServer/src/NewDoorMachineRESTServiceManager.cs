/*
 * Receives a zipped batch of photos as a stream, buffers it fully in memory, and unpacks it on a
 * thread-pool thread, parsing each entry's file name into a card number and a timestamp. A shared
 * PhotoStream is handed out by GetPeoplePhotoFile, copied when it is a MemoryStream so each caller
 * reads independently. The static fields are shared by all callers without locking.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Interface.Persistence;
using VELLENO.Common;
using System.ServiceModel.Activation;
using Newtonsoft.Json;
using System.IO;
using System.Threading;
namespace SimServer
{
    class NewDoorMachineRESTServiceManager
    {
        public static Stream PhotoStream = null;
        public static string CurrentNewDoorMachineIP = string.Empty;

        public static Stream GetPeoplePhotoFile()
        {
            MemoryStream photoMemory = PhotoStream as MemoryStream;
            if (photoMemory != null)
            {
                // ToArray copies the contents into a new stream at position 0, so reading it never
                // moves the shared stream. A PhotoStream that is not a MemoryStream is returned as
                // the same shared instance.
                return new MemoryStream(photoMemory.ToArray());
            }
            return PhotoStream;
        }
        

        public static void UploadPhoto(Stream PhotoZipFile)
        {
            List<byte> bytes = new List<byte>();
            // Reads in chunks of up to 655350 bytes. A full chunk is appended directly, while a
            // partial read copies only its first n bytes so that leftover bytes from an earlier
            // read are not appended.
            byte[] array = new byte[655350];
            int n = 0;
            n = PhotoZipFile.Read(array, 0, array.Length);
            while (n > 0)
            {
                if (n == array.Length)
                {
                    bytes.AddRange(array);
                }
                else
                {
                    byte[] b = new byte[n];
                    Array.Copy(array, b, n);
                    bytes.AddRange(b);
                }
                n = PhotoZipFile.Read(array, 0, array.Length);
            }
            // The whole upload is in memory before processing starts, so the incoming stream is no
            // longer needed once this returns, while unzipping continues in the background.
            ProcessPhoto(bytes.ToArray());
        }
        private static void ProcessPhoto(byte[] ZipFile)
        {
            // Queued to the thread pool so the upload call returns at once. Each entry has its own
            // try block, so one bad file name does not stop the remaining entries.
            ThreadPool.QueueUserWorkItem(o =>
                {
                    MemoryStream ms = new MemoryStream(ZipFile);
                    Dictionary<string, List<byte>> dict = ZipManager.UnZip(ms);
                    foreach (KeyValuePair<string, List<byte>> kvp in dict)
                    {
                        try
                        {
                            ProcessDetail(kvp.Key, Convert.ToBase64String(kvp.Value.ToArray()));
                        }
                        catch (Exception e)
                        {
                            VELLENO.Common.LogManager.WriteLog(e);
                        }

                    }
                });
        }
        
        private static void ProcessDetail(string FileName, string PhotoString)
        {
            // Expects names shaped like card_Y.M.D.h.m.s.jpg. For example, "123_Y.M.D.h.m.s.jpg"
            // gives card "123" and time "Y-M-D h:m:s". A name with fewer parts throws
            // IndexOutOfRangeException, which the caller's per-entry catch logs.
            FileName = FileName.Replace(".jpg", string.Empty);
            string[] strLs = FileName.Split('_');
            string[] timeString = strLs[1].Split('.');
            string time = timeString[0] + "-" + timeString[1] + "-" + timeString[2] + " " + timeString[3] + ":" + timeString[4] + ":" + timeString[5];
            try
            {
                // The parse serves only as validation; an entry whose time does not parse is
                // dropped silently.
                DateTime.Parse(time);
            }
            catch
            {
                return;
            }
            string cardNumber = strLs[0];
            string sysNO = string.Empty;

            if (sysNO != "-1")
            {
                CardRecord record = new CardRecord();
                record.SysNO = sysNO;
                record.CardNumber = cardNumber;
                record.RealTimePicture = PhotoString;
                record.RecordTime = time;
            }
        }
    }
}
