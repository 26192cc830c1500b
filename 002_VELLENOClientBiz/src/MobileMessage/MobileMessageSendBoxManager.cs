/*
 * Builds and runs a query over the outbound mobile message box. Results are limited to a
 * creation-time window and can also be filtered by a phone-number fragment.
 */
using System;
using System.Collections;
using System.Text;
using System.Data;
using VELLENO.Common;
using VELLENO.Interfaces.Persistence;
using VELLENO.ClientBiz.WCFClientImplementation;

namespace VELLENO.ClientBiz.MobileMessage
{
    public class MobileMessageSendBoxManager
    {
        /// <summary>
        /// StartTime and EndTime must be in htParams, because a missing key yields null and
        /// ToString then throws. MobilePhone is optional and is matched as a substring of
        /// MobilePhoneList. Both time bounds exclude the endpoints.
        /// </summary>
        public static DataTable GetSendBoxInfo(Hashtable htParams)
        {
            StringBuilder sbSql = new StringBuilder(@"                            
                            SELECT SysNO,
                                   MobilePhoneList,
                                   CreateTime,
                                   MessageContent
                            FROM   VELLENOInfo.dbo.MobileMessageSendBox WITH(NOLOCK)
                            WHERE  1 = 1
                            ");

            foreach (string key in htParams.Keys)
            {
                if (key == "MobilePhone")
                {
                    sbSql.Append(" AND MobilePhoneList like '%" + EscapeSql(htParams[key].ToString().Trim()) + "%'");
                }
            }

            sbSql.Append(" AND CreateTime > '" + EscapeSql(htParams["StartTime"].ToString().Trim()) + "'");
            sbSql.Append(" AND CreateTime < '" + EscapeSql(htParams["EndTime"].ToString().Trim()) + "'");

            return SQLHelper.ExecuteDatatable(sbSql.ToString());
        }

        /// <summary>
        /// Doubles each single quote, which SQL reads as one literal quote inside a quoted string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value.Replace("'", "''");
        }
    }
}
