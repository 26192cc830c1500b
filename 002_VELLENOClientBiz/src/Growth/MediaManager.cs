/*
 * Reads and replaces the list of media paths stored for one student in the GrowthMedia table. It
 * builds SQL text by formatting the student number and each path into quoted literals, after
 * doubling their single quotes, and runs that text through SQLHelper.
 */
using System;

using System.Collections.Generic;
using System.Text;
using VELLENO.Interfaces;
using VELLENO.Interfaces.Persistence;
using VELLENO.ClientBiz;
using System.Data;
namespace VELLENO.ClientBiz.Growth
{
    public class MediaManager
    {
        /// <summary>
        /// 查询美篇信息
        /// </summary>
        /// <param name="StudentSysNO"></param>
        public static DataTable GetMedia(string StudentSysNO)
        {
            string strSQL = @"
                          SELECT MediaPath FROM VELLENOInfo.dbo.GrowthMedia WITH(NOLOCK)
                          WHERE StudentSysNO = '{0}'
                            ";
            // Quote doubling keeps a value such as O'Neil inside its literal, where it becomes
            // 'O''Neil'.
            strSQL = string.Format(strSQL, EscapeSql(StudentSysNO));
            return SQLHelper.ExecuteDatatable(strSQL);
        }
        /// <summary>
        /// 保存美篇信息
        /// </summary>
        /// <param name="StudentSysNO"></param>
        /// <param name="MediaPathList"></param>
        public static void SaveMedia(string StudentSysNO, List<string> MediaPathList)
        {
            // Saving is a full replace: every existing row for the student is deleted first, then
            // one INSERT is appended per path. An empty list therefore leaves the student with no
            // rows, and duplicate paths are inserted twice.
            string DELETEmedia = @"
                         DELETE FROM GrowthMedia
                         WHERE StudentSysNO = '{0}'
                            ";
            string INSERTmedia = @"
                         INSERT INTO VELLENOInfo.dbo.GrowthMedia
                            (StudentSysNO,MediaPath)
                            VALUES(
                            '{0}',
                            '{1}'
                            )
                            ";
            StringBuilder strSQL = new StringBuilder();
            DELETEmedia = string.Format(DELETEmedia, EscapeSql(StudentSysNO));
            strSQL.Append(DELETEmedia);
            string strSQLP;
            foreach (string str in MediaPathList)
            {
                strSQLP = string.Format(INSERTmedia, EscapeSql(StudentSysNO), EscapeSql(str));
                strSQL.Append(strSQLP);
            }
            // The delete and the inserts go as one batch through TransactionExecute, so an error
            // rolls them all back.
            SQLHelper.TransactionExecute(strSQL.ToString());
        }

        private static string EscapeSql(string value)
        {
            // A null value stays null, and string.Format then writes it as an empty string between
            // the quotes.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
