/*
 * Builds a contact query for text messaging from the parent and employee tables and returns the
 * rows as one DataTable. Two SELECT texts with the same nine columns are assembled, one for
 * parents and one for employees. Each gets AND filters appended from the keys of htParams. The
 * UserType entry then picks one of the texts or joins both with UNION ALL.
 */
using System;
using System.Linq;
using System.Text;

using VELLENO.Interfaces;
using VELLENO.Interfaces.Persistence;
using VELLENO.ClientBiz;
using System.Collections;
using System.Data;

namespace VELLENO.ClientBiz.MobileMessage
{
    public class MobileSelectManager
    {
        public static DataTable GetMobileInfo(Hashtable htParams)
        {
            // Only parents with SMValid = 1 are listed. Gender 1 maps to the first label, and any
            // other value, NULL included, maps to the second. A parent linked to several students
            // yields one row per student, because StudentName differs.
            StringBuilder strSQLP = new StringBuilder(@"
                            SELECT DISTINCT a.SysNO,
                                            2 AS UserType,
                                            a.DisplayName,
                                            '家长' AS IDType,
                                            CASE a.Gender 
                                            WHEN 1 THEN '男'
                                            ELSE '女'
                                            END AS Gender,
                                            a.MobilePhone,
                                            a.Company,
                                            a.Memo,
                                            si.DisplayName as StudentName
                            FROM   VELLENOInfo.dbo.RelativeInfo a WITH(NOLOCK)                                    
                                   LEFT JOIN VELLENOInfo.dbo.RelationShip rs WITH(NOLOCK)
                                     ON a.SysNO = rs.RelativeSysNO
                                   LEFT JOIN VELLENOInfo.dbo.StudentInfo si WITH(NOLOCK)
                                     ON rs.StudentSysNO = si.SysNO                                    
                            WHERE  a.SMValid = 1
                            ");
            string key;
            // Keys other than Name and GroupSysNO are ignored here. Every key must be a string, or
            // the cast throws InvalidCastException.
            foreach (object obj in htParams.Keys)
            {
                key = (string)obj;
                if ("Name".Equals(key))
                {
                    strSQLP.Append(" AND a.Name like '%" + EscapeSql(htParams[key].ToString().Trim()) + "%'");
                    continue;
                }
                if ("GroupSysNO".Equals(key))
                {
                    // Rows with no linked student have a NULL ClassSysNO, so this filter drops
                    // them.
                    strSQLP.Append(" AND si.ClassSysNO = '" + EscapeSql(htParams[key].ToString().Trim()) + "'");
                    continue;
                }
            }
            // UserType 3 and the fixed literals for Company and StudentName keep this SELECT
            // column-aligned with the parent one, which UNION ALL requires.
            StringBuilder strSQLE = new StringBuilder(@"
                               SELECT DISTINCT a.SysNO,
                                            3 AS UserType,
                                            a.DisplayName,
                                            b.EnumName AS IDType,
                                            CASE a.Gender 
                                            WHEN 1 THEN '男'
                                            ELSE '女'
                                            END AS Gender,
                                            a.MobilePhone,
                                            '本园职工' AS Company,
                                            a.Memo,
                                            '' AS StudentName
                            FROM   VELLENOInfo.dbo.EmployeeInfo a WITH(NOLOCK)
								   JOIN VELLENOInfo.dbo.EmployeeGroupEnum b WITH(NOLOCK)
								   ON a.WorkGroupSysNO = b.SysNO
                            WHERE  1 = 1
                            ");
            foreach (object obj in htParams.Keys)
            {
                key = (string)obj;
                if ("Name".Equals(key))
                {
                    strSQLE.Append(" AND a.Name like '%" + EscapeSql(htParams[key].ToString().Trim()) + "%'");
                    continue;
                }
                // GroupName filters employees only, while GroupSysNO above filters parents only;
                // Name applies to both.
                if ("GroupName".Equals(key))
                {
                    strSQLE.Append(" AND b.GroupName = '" + EscapeSql(htParams[key].ToString().Trim()) + "'");
                }
            }
            // UserType must be present. A missing key gives null from the Hashtable indexer, and
            // ToString then throws NullReferenceException.
            string userType = htParams["UserType"].ToString().Trim();
            string strSQL = string.Empty;
            // For example, "-1" returns parents and then employees, and "2" returns only parents.
            // Any other value, such as "3" or "", returns only employees.
            if ("-1".Equals(userType))
            {
                strSQL = strSQLP.ToString() + " UNION ALL " + strSQLE.ToString();
            }
            else if ("2".Equals(userType))
            {
                strSQL = strSQLP.ToString();
            }
            else
            {
                strSQL = strSQLE.ToString();
            }

            DataTable tb = SQLHelper.ExecuteDatatable(strSQL);

            return tb;
        }

        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
