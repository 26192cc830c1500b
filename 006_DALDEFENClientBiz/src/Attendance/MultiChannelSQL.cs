/*
 * Stores the channel setup in a text file: the first line holds the COM port name and every later
 * line holds a "channel;class id" pair. Reading the file also turns the multi-channel switch on or
 * off, depending on whether that name is empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using VELLENO.Common;

namespace DALDEFEN.ClientBiz.Attendance
{
    internal class MultiChannelSQL
    {
        public static DataTable GetChannelList()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ChannelNumber", typeof(string));
            dt.Columns.Add("ClassSysNO", typeof(string));

            try
            {
                // A missing file gives an empty table and leaves the existing settings as they
                // were.
                if (File.Exists(CommonData.MultiChannelFileName))
                {
                    using (StreamReader sr = new StreamReader(CommonData.MultiChannelFileName))
                    {
                        string line = sr.ReadLine();
                        if (line != null)
                        {
                            MultiChannelBaseSetting.COMName = line.Trim();
                            if (MultiChannelBaseSetting.COMName.Length > 0)
                            {
                                MultiChannelBaseSetting.Switch = true;
                            }
                            else
                            {
                                MultiChannelBaseSetting.Switch = false;
                            }
                        }

                        // Only lines that split into exactly two fields become rows: "3;12" gives
                        // ("3", "12"), while "3;12;4" and "3" are skipped. An error stops the
                        // reading and is reported, and the rows read so far are returned.
                        while ((line = sr.ReadLine()) != null)
                        {
                            line = line.Trim();
                            if (line.Length > 0)
                            {
                                string[] infos = line.Split(new char[] { ';' });
                                if (infos.Length == 2)
                                {
                                    dt.Rows.Add(infos[0], infos[1]);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }

            return dt;
        }

        public static void InsertChannelList(Dictionary<string, string> ChannelList)
        {
            // The current COM name is written first so the next read restores it.
            string content = MultiChannelBaseSetting.COMName + Environment.NewLine;
            foreach (var item in ChannelList)
            {
                content = content + item.Key + ";" + item.Value + Environment.NewLine;
            }

            // Replaces the whole file rather than appending to it.
            using (StreamWriter sw = new StreamWriter(CommonData.MultiChannelFileName, false, Encoding.UTF8))
            {
                sw.Write(content);
            }
        }
    }
}
