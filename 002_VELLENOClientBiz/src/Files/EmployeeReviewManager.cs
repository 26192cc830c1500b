/*
 * Reads and writes employee review records in the EmployeeReview table by building SQL text and
 * passing it to SQLHelper. Every caller value goes through SqlText, which doubles single quotes,
 * before it is placed inside a quoted literal; SqlInList does the same for each item of an IN
 * list. GetReviewInfo filters by any mix of employee, review types and a time window, and the
 * insert, update and delete methods each send one statement. GetReviewList calls
 * GetReviewList_Table for one employee's reviews from the last year, then turns at most seven of
 * them into display strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Collections;

using VELLENO.Interfaces;
using VELLENO.Interfaces.Persistence;
using VELLENO.Common;

namespace VELLENO.ClientBiz.Files
{
    /// <summary>
    /// 员工考评管理
    /// </summary>
    public class EmployeeReviewManager
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(object value)
        {
            // Null becomes an empty string, so a null property is stored as '' and not NULL.
            // Otherwise each ' is doubled, e.g. O'Neil becomes O''Neil, so the value stays inside
            // its quoted SQL literal.
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// 将逗号分隔的编号转为带引号的SQL列表
        /// </summary>
        private static string SqlInList(string value)
        {
            // Each comma-separated piece is trimmed, escaped and quoted, so "1, 2" gives '1','2'.
            // An empty input still gives one item, '', because Split returns a single empty
            // element.
            return string.Join(",", value.Split(',').Select(v => "'" + SqlText(v.Trim()) + "'"));
        }

        #region 基本信息
        /// <summary>
        /// 带出考评信息
        /// </summary>       
        /// <param name="htParams">
        /// 员工：EmployeeSysNO
        /// 类型：ReviewTypeSysNO
        /// 考评日期（开始时间，判断）：StartTime
        /// 考评日期（结束时间，判断）：EndTime
        /// </param>
        /// <returns></returns>
        public static DataTable GetReviewInfo(Hashtable htParams)
        {
            // ReviewTimeDate is ReviewTime in style 120 cut to ten characters, so only the
            // yyyy-mm-dd date part comes back.
            StringBuilder sbSqlGet = new StringBuilder(@"                            
                            SELECT SysNO,EmployeeSysNO,ReviewTypeSysNO,ReviewTypeName,CONVERT(VARCHAR(10),ReviewTime,120) AS ReviewTimeDate,ReviewContent
                            FROM VELLENOInfo.dbo.EmployeeReview WITH(NOLOCK)
                            WHERE 1 = 1
                            ");

            // Only the four known keys add a condition, and any other key is ignored. Conditions
            // are joined with AND after WHERE 1 = 1, so any subset of keys, or none, still gives
            // valid SQL. A null value under a known key throws at ToString.
            foreach (string key in htParams.Keys)
            {
                if (key == "EmployeeSysNO")
                {
                    sbSqlGet.Append(" AND EmployeeSysNO = '" + SqlText(htParams[key].ToString().Trim()) + "'");
                }
                if (key == "ReviewTypeSysNO")
                {
                    // ReviewTypeSysNO may hold several comma-separated numbers, and a row that
                    // matches any one of them is returned.
                    sbSqlGet.Append(" AND ReviewTypeSysNO IN (" + SqlInList(htParams[key].ToString().Trim()) + ")");
                }
                if (key == "StartTime")
                {
                    // The window is half-open: StartTime is inclusive and EndTime is exclusive.
                    // Both are sent as text for SQL Server to convert.
                    sbSqlGet.Append(" AND ReviewTime >= '" + SqlText(htParams["StartTime"].ToString().Trim()) + "'");
                }
                if (key == "EndTime")
                {
                    sbSqlGet.Append(" AND ReviewTime < '" + SqlText(htParams["EndTime"].ToString().Trim()) + "'");
                }
            }

            // ORDER BY is appended after all filters so that results come back newest first.
            sbSqlGet.Append(" ORDER BY ReviewTime DESC");

            return SQLHelper.ExecuteDatatable(sbSqlGet.ToString());
        }

        /// <summary>
        /// 考评记录的增加
        /// </summary>
        /// <param name="record"></param>
        public static void InsertReviewInfo(EmployeeReview record)
        {
            string strSqlInsert = @"
                          INSERT INTO VELLENOInfo.dbo.EmployeeReview
                            (
                            EmployeeSysNO,
                            ReviewTypeSysNO,
                            ReviewTypeName,
                            ReviewTime,
                            ReviewContent
                            )
                            VALUES(
                            '{0}',
                            '{1}',
                            '{2}',
                            '{3}',
                            '{4}'
                            )
                            ";

            // Each field is escaped and quoted, and SQL Server converts the text to the column
            // types. SysNO is not in the column list.
            strSqlInsert = string.Format(strSqlInsert,
                SqlText(record.EmployeeSysNO),
                SqlText(record.ReviewTypeSysNO),
                SqlText(record.ReviewTypeName),
                SqlText(record.ReviewTime),
                SqlText(record.ReviewContent)
                );

            SQLHelper.ExecuteNonQuery(strSqlInsert);
        }

        /// <summary>
        /// 考评记录的修改
        /// </summary>
        /// <param name="record"></param>
        public static void UpdateReviewInfo(EmployeeReview record)
        {
            string strSqlUpdate = @"
                            UPDATE VELLENOInfo.dbo.EmployeeReview SET
                            EmployeeSysNO = '{0}',
                            ReviewTypeSysNO = '{1}',
                            ReviewTypeName = '{2}',
                            ReviewTime = '{3}',
                            ReviewContent = '{4}'
                            WHERE SysNO = '{5}'
                            ";

            // All five data columns are overwritten from the record, so the caller must fill every
            // field, not only the changed ones. SysNO in {5} picks the row.
            strSqlUpdate = string.Format(strSqlUpdate,
                SqlText(record.EmployeeSysNO),
                SqlText(record.ReviewTypeSysNO),
                SqlText(record.ReviewTypeName),
                SqlText(record.ReviewTime),
                SqlText(record.ReviewContent),
                SqlText(record.SysNO)
                );

            SQLHelper.ExecuteNonQuery(strSqlUpdate);
        }

        /// <summary>
        /// 考评记录的删除
        /// </summary>
        /// <param name="ReviewSysNO"></param>
        public static void DeleteReviewInfo(string ReviewSysNO)
        {
            string strSqlDelete = @"
                            DELETE FROM VELLENOInfo.dbo.EmployeeReview
                            WHERE SysNO = '{0}'
                            ";

            strSqlDelete = string.Format(strSqlDelete, SqlText(ReviewSysNO));

            SQLHelper.ExecuteNonQuery(strSqlDelete);
        }
        #endregion

        /// <summary>
        /// 带出员工最近一年的考评信息（默认前七条）
        /// </summary>
        /// <param name="drEmployee"></param>
        /// <returns>每条记录格式如下：类型 日期 内容</returns>
        public static List<string> GetReviewList(DataRow drEmployee)
        {
            // Rows come newest first from GetReviewList_Table, so the entries kept below are the
            // most recent ones.
            DataTable dtReview = GetReviewList_Table(drEmployee);

            List<string> lReview = new List<string>();

            int i = 1;

            foreach (DataRow dr in dtReview.Rows)
            {
                string TReview = string.Empty;

                // Each entry is type, date and content, with three spaces between them.
                TReview += dr["ReviewTypeName"].ToString().Trim() + "   "
                        + dr["ReviewTimeDate"].ToString().Trim() + "   "
                        + dr["ReviewContent"].ToString().Trim();

                lReview.Add(TReview);

                // The counter is checked after the add, so the loop stops once the seventh entry
                // is in. Fewer rows just give a shorter list.
                if (i >= 7)
                {
                    break;
                }
                i++;
            }

            return lReview;
        }

        /// <summary>
        /// 带出员工最近一年的考评信息
        /// </summary>
        /// <param name="drEmployee"></param>
        /// <returns>CONVERT(VARCHAR(10),ReviewTime,120) AS ReviewTimeDate</returns>
        private static DataTable GetReviewList_Table(DataRow drEmployee)
        {
            // drEmployee must have a SysNO column; its trimmed value is the employee key.
            string EmployeeSysNO = drEmployee["SysNO"].ToString().Trim();

            #region 设置考评日期最近一年

            string StrReviewTime;

            // The cutoff is local time now minus one year, formatted with
            // AppConst.DateTimePattern. ReviewTime must be strictly later than it.
            DateTime dtReviewTime = DateTime.Now;
            dtReviewTime = dtReviewTime.AddYears(-1);
            StrReviewTime = dtReviewTime.ToString(AppConst.DateTimePattern);
            #endregion

            string strSqlGet = @"
                            SELECT ReviewTypeName,CONVERT(VARCHAR(10),ReviewTime,120) AS ReviewTimeDate,ReviewContent 
                            FROM VELLENOInfo.dbo.EmployeeReview WITH(NOLOCK)
                            WHERE EmployeeSysNO = '{0}'
                            AND ReviewTime > '{1}'
                            ORDER BY ReviewTime DESC
                            ";

            strSqlGet = string.Format(strSqlGet, SqlText(EmployeeSysNO), SqlText(StrReviewTime));

            return SQLHelper.ExecuteDatatable(strSqlGet);
        }
    }
}
