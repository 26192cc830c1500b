/*
 * Appends formatted log entries to a daily text file in a configurable directory. Each write
 * method first calls CheckLogFile, which works out the file name from today's date and makes sure
 * the directory exists. The method then opens that file in append mode and writes one block framed
 * by separator lines. The file name is cached in static fields and recomputed only when the date
 * changes, so entries roll over to a new file each day. Failures while building or writing an
 * entry are caught and discarded, so the write itself never raises an error to the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace VELLENO.Common
{
    public class LogManager
    {
        /// <summary>
        /// appSettings 中配置了 LogPath（以目录分隔符结尾）时用它作日志目录，否则用原目录
        /// </summary>
        public static readonly string ServerLogPath = System.Configuration.ConfigurationManager.AppSettings["LogPath"] ?? "C:\\DrareRex\\DALDEFEN Log\\";
        /// <summary>
        /// Appended after the date, giving file names of the form yyyy-MM-dd-Log.txt.
        /// </summary>
        public static readonly string ServerLogExtension = "-Log.txt";
        public static readonly string ServerLogDateFormat = "yyyy-MM-dd";
        /// <summary>
        /// The date the cached file name belongs to, compared with today's date on every write.
        /// </summary>
        private static DateTime CurrentDate = DateTime.Now.Date;
        /// <summary>
        /// Empty until the first write, which forces CheckLogFile to build the name.
        /// </summary>
        private static string ServerLogFileName = string.Empty;

        public static void WriteLog(string Message)
        {
            WriteLog(Message, null);
        }
        public static void WriteLog(Exception ee)
        {
            // The exception message is also used as the description, so it appears twice in the
            // entry.
            WriteLog(ee.Message, ee);
        }
        public static void WriteLog(string Message, Exception ee)
        {
            try
            {

                // Must run before the writer is opened, so that the file name is set and the
                // directory exists.
                CheckLogFile();
                using (StreamWriter sw = new StreamWriter(ServerLogFileName, true))
                {
                    string LogContent = string.Empty;
                    LogContent += "=======================================================================================================" + Environment.NewLine;
                    LogContent += "************** Time At:" + DateTime.Now.ToString("[yyyy-MM-dd HH:mm:ss]") + Environment.NewLine;
                    LogContent += "************** Description:" + Environment.NewLine + Message + Environment.NewLine;
                    if (ee != null)
                    {
                        LogContent += ee.Message + Environment.NewLine;
                        LogContent += "************** Error Stack Trace:" + Environment.NewLine + ee.StackTrace + Environment.NewLine;
                        LogContent += "************** Error Source:" + ee.Source + Environment.NewLine;
                    }
                    LogContent += "=======================================================================================================" + Environment.NewLine;
                    LogContent += Environment.NewLine;
                    LogContent += Environment.NewLine;
                    sw.Write(LogContent);
                }
            }
            catch (Exception ex)
            {

            }
        }

        private static void CheckLogFile()
        {
            if (CurrentDate != DateTime.Now.Date || ServerLogFileName == string.Empty)
            {
                CurrentDate = DateTime.Now.Date;
                ServerLogFileName = DateTime.Now.ToString(ServerLogDateFormat) + ServerLogExtension;
                // The path is joined by plain concatenation, so the configured directory needs its
                // trailing separator.
                ServerLogFileName = ServerLogPath + ServerLogFileName;

            }
            // Checked on every call and not only when the date changes, so a directory removed
            // while running is created again.
            if (!Directory.Exists(ServerLogPath))
            {
                Directory.CreateDirectory(ServerLogPath);
            }
        }


        /// <summary>
        /// Writes one entry with a title, followed by a description, stack trace and source for
        /// each exception in the list. An empty list gives a block with only the time and the
        /// title.
        /// </summary>
        public static void WriteLogTallenor(string Title, List<Exception> ExceptionList)
        {
            try
            {

                CheckLogFile();
                using (StreamWriter sw = new StreamWriter(ServerLogFileName, true))
                {
                    string LogContent = string.Empty;
                    LogContent += "=======================================================================================================" + Environment.NewLine;
                    LogContent += "************** Time At:" + DateTime.Now.ToString("[yyyy-MM-dd HH:mm:ss]") + Environment.NewLine;
                    LogContent += Title + Environment.NewLine;
                    foreach (Exception ee in ExceptionList)
                    {
                        LogContent += "************** Description:" + Environment.NewLine + ee.Message + Environment.NewLine;
                        if (ee != null)
                        {
                            LogContent += "************** Error Stack Trace:" + Environment.NewLine + ee.StackTrace + Environment.NewLine;
                            LogContent += "************** Error Source:" + ee.Source + Environment.NewLine + Environment.NewLine;
                        }
                    }
                    LogContent += "=======================================================================================================" + Environment.NewLine;
                    LogContent += Environment.NewLine;
                    LogContent += Environment.NewLine;
                    sw.Write(LogContent);
                }
            }
            catch (Exception ex)
            {

            }
        }

    }
}
