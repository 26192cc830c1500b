/*
 * Splits every card-holder row into tables of at most 100 rows and hands them out one per GetData
 * call. UploadIsOn builds the pages from NewDoorSQL.GetAllCardInfoNOSeparate, and HasData and
 * GetData walk them with a shared index. UploadIsDown empties the pages and resets the index.
 * UploadIsOn appends to whatever pages already exist, so UploadIsDown belongs between two uploads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Interface.Persistence;
using VELLENO.Common;

namespace SimServer
{
    class LanleDorUserData
    {
        private static List<DataTable> TableList = new List<DataTable>();
        /// <summary>
        /// Position of the next page GetData returns; HasData is true while it is below
        /// TableList.Count.
        /// </summary>
        private static int TableIndex = 0;
        public LanleDorUserData()
        {
        }
        public static bool HasData
        {
            get
            {
                return TableIndex < TableList.Count;
            }
        }

        public static ErrorRecord UploadIsOn()
        {
            try
            {
                DataTable oldDT = NewDoorSQL.GetAllCardInfoNOSeparate();
                DataTable newDT = oldDT.Clone();
                foreach (DataRow dr in oldDT.Rows)
                {
                    newDT.ImportRow(dr);
                    if (newDT.Rows.Count >= 100)
                    {
                        // A copy is stored because newDT is cleared and reused for the next page;
                        // 250 rows give pages of 100, 100 and 50.
                        TableList.Add(newDT.Copy());
                        newDT.Rows.Clear();
                    }
                }
                if (newDT.Rows.Count > 0)
                {
                    TableList.Add(newDT);
                }
                // Null means success; on failure the caller gets a server-execute error record
                // instead.
                return null;
            }
            catch (Exception ex)
            {
                LogManager.WriteLog(LanleDorDoorService.ErrorTitleServer + "同步数据-数据库获取错误", ex);
                ErrorRecord mError = ErrorOperation.GetLanleDorError(null, AppEnum.LanleDorErrorType.ServerExecuteError);
                return mError;
            }
        }

        public static void UploadIsDown()
        {
            Init();
        }
        public static DataTable GetData()
        {
            DataTable dt;
            if (TableIndex < TableList.Count)
            {
                dt = TableList[TableIndex];
                TableIndex++;
            }
            else
            {
                // Once every page is handed out, GetData keeps returning null until Init resets
                // the index.
                dt = null;
            }
            return dt;
        }
        private static void Init()
        {
            TableList = new List<DataTable>();
            TableIndex = 0;
            System.GC.Collect();

        }
    }
}
