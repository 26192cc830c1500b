/*
 * Reads and writes immunization records, the enum names behind them and the students linked to
 * each record, by building SQL text for the VELLENOInfo database and running it through SQLHelper.
 * Each query method starts from a fixed SELECT ending in WHERE 1 = 1 and appends one AND clause
 * for each recognised key in its Hashtable of filters. Every value is trimmed and its single
 * quotes are doubled by EscapeSql. A record's students are ImmuneStudent rows keyed by
 * RecordSysNO. Insert and update write the record first and then call SetImmuneStudent, which
 * deletes that record's student rows and creates them again; delete removes the record and its
 * links in one batch.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VELLENO.ClientBiz;

namespace VELLENO.ClientBiz.Health
{
    /// <summary>
    /// 传染病防治管理
    /// </summary>
    public class ImmuneRecordManager
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(object value)
        {
            // Doubles every single quote so a value can sit inside a '...' literal: O'Brien
            // becomes O''Brien. Convert.ToString turns a null object into an empty string, so a
            // null field is written as ''.
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// 获取枚举信息
        /// </summary>
        public static System.Data.DataTable GetImmnueEnumInfo()
        {
            // Returns every enum row, unfiltered.
            string strSQL = @"
                            SELECT SysNO,EnumName,Memo
                            FROM VELLENOInfo.dbo.ImmuneEnum WITH(NOLOCK)
                            ";
            return SQLHelper.ExecuteDatatable(strSQL);
        }

        /// <summary>
        /// 获取记录列表 按照学生
        /// </summary>
        public static System.Data.DataTable GetImmuneRecordList(Hashtable htParams)
        {
            // The student joins repeat a record once per linked student, so DISTINCT folds those
            // copies back into one row. The joins are LEFT, so records with no linked students
            // still appear when no student filter is used. When ImmuneSysNO is '-10', the name
            // comes from the record's own ImmuneName column instead of the enum table.
            StringBuilder sbWhere = new StringBuilder(@"                            
                                    SELECT DISTINCT
                                    a.SysNO,
                                    a.ImmuneSysNO,
                                    CASE a.ImmuneSysNO
                                    WHEN '-10' THEN a.ImmuneName
                                    ELSE b.EnumName
                                    END AS ImmuneName,
                                    a.ImmuneDescription,
                                    a.ImmuneSubSysNO,
                                    a.ImmuneSubName,
                                    a.Memo,
                                     CONVERT(VARCHAR(10),a.ImmuneTime,120) AS ImmuneTime
                                    FROM VELLENOInfo.dbo.ImmuneRecord a WITH(NOLOCK)
                                    LEFT JOIN VELLENOInfo.dbo.ImmuneEnum b WITH(NOLOCK)
                                    ON a.ImmuneSysNO = b.SysNO
                                    LEFT JOIN VELLENOInfo.dbo.ImmuneStudent c WITH(NOLOCK)
                                    ON a.SysNO = c.RecordSysNO
                                    LEFT JOIN VELLENOInfo.dbo.StudentInfo d WITH(NOLOCK)
                                    ON c.StudentSysNO = d.SysNO
                                        WHERE 1 = 1
                                    ");
            // Keys are matched case-sensitively and unknown keys are ignored. Name and ClassSysNO
            // test columns of the joined student d, so using either drops records with no linked
            // students, whose d columns are NULL. StartTime is inclusive and EndTime exclusive, so
            // covering a whole last day takes the following day as EndTime.
            foreach (string key in htParams.Keys)
            {
                if (key.Equals("Name"))
                {
                    sbWhere.Append(" AND d.Name like '%" + EscapeSql(htParams[key].ToString().Trim()) + "%'");
                }
                if (key.Equals("ClassSysNO"))
                {
                    sbWhere.Append(" AND d.ClassSysNO = '" + EscapeSql(htParams[key].ToString().Trim()) + "'");
                }
                if (key.Equals("ImmuneSysNO"))
                {
                    sbWhere.Append(" AND a.ImmuneSysNO = '" + EscapeSql(htParams[key].ToString().Trim()) + "'");
                }
                if (key.Equals("ImmuneName"))
                {
                    sbWhere.Append(" AND a.ImmuneName like '%" + EscapeSql(htParams[key].ToString().Trim()) + "%'");
                }
                if (key.Equals("StartTime"))
                {
                    sbWhere.Append(" AND a.ImmuneTime >= '" + EscapeSql(htParams["StartTime"].ToString().Trim()) + "'");
                }
                if (key.Equals("EndTime"))
                {
                    sbWhere.Append(" AND a.ImmuneTime < '" + EscapeSql(htParams["EndTime"].ToString().Trim()) + "'");
                }
            }
            // Sorting by SysNO gives a stable order, because the order of the Hashtable keys only
            // affects the order of the AND clauses.
            sbWhere.Append(" ORDER BY a.SysNO");
            return SQLHelper.ExecuteDatatable(sbWhere.ToString());
        }


        /// <summary>
        /// 获取记录列表 未接种
        /// </summary>
        public static System.Data.DataTable GetImmuneRecordList_NotImmune(Hashtable htParams)
        {
            // The same columns as the per-student list, without the student joins, so each record
            // appears once and DISTINCT is not needed.
            StringBuilder sbWhere = new StringBuilder(@"                            
                            SELECT
                            a.SysNO,
                            a.ImmuneSysNO,
                            CASE a.ImmuneSysNO
                            WHEN '-10' THEN a.ImmuneName
                            ELSE b.EnumName
                            END AS ImmuneName,
                            a.ImmuneDescription,
                            a.ImmuneSubSysNO,
                            a.ImmuneSubName,
                            a.Memo,
                            CONVERT(VARCHAR(10),a.ImmuneTime,120) AS ImmuneTime
                            FROM VELLENOInfo.dbo.ImmuneRecord a WITH(NOLOCK)
                            LEFT JOIN VELLENOInfo.dbo.ImmuneEnum b WITH(NOLOCK)
                            ON a.ImmuneSysNO = b.SysNO
                            WHERE 1 = 1
                            ");
            foreach (string key in htParams.Keys)
            {
                if (key.Equals("ImmuneSysNO"))
                {
                    sbWhere.Append(" AND a.ImmuneSysNO = '" + EscapeSql(htParams[key].ToString().Trim()) + "'");
                }
                if (key.Equals("ImmuneName"))
                {
                    sbWhere.Append(" AND a.ImmuneName like '%" + EscapeSql(htParams[key].ToString().Trim()) + "%'");
                }
                if (key.Equals("StartTime"))
                {
                    sbWhere.Append(" AND a.ImmuneTime >= '" + EscapeSql(htParams["StartTime"].ToString().Trim()) + "'");
                }
                if (key.Equals("EndTime"))
                {
                    sbWhere.Append(" AND a.ImmuneTime < '" + EscapeSql(htParams["EndTime"].ToString().Trim()) + "'");
                }
            }

            // The result is the records not linked to any student whose name contains the text.
            // Example: Name "Li" keeps a record only if none of its linked students has "Li" in
            // their Name. Without Name, no student condition applies, and ClassSysNO is not read
            // by this method at all.
            if (htParams.ContainsKey("Name"))//当包含Name查询条件时，未接种的记录需要排除在外
            {
                sbWhere.Append(@"
                         AND a.SysNO NOT IN 
                        (
                           SELECT DISTINCT cc.RecordSysNO FROM                                                  
                           VELLENOInfo.dbo.ImmuneStudent cc WITH(NOLOCK)
                           JOIN VELLENOInfo.dbo.StudentInfo dd WITH(NOLOCK)
                           ON cc.StudentSysNO = dd.SysNO
                           WHERE dd.Name like '%" + EscapeSql(htParams["Name"].ToString().Trim()) + @"%'
                         )
                        ");
            }

            sbWhere.Append(" ORDER BY a.SysNO");
            return SQLHelper.ExecuteDatatable(sbWhere.ToString());
        }

        /// <summary>
        /// 获取统计表 按班级
        /// </summary>
        public static System.Data.DataTable GetImmuneStudentCount_ByClass(Hashtable htParams)
        {
            // Inner joins, so only records with at least one linked student are counted. COUNT is
            // not DISTINCT, so a student linked to two records with the same ImmuneSysNO adds 2 to
            // that row.
            StringBuilder sbWhere = new StringBuilder(@"
                               SELECT
                                a.ImmuneSysNO,
                                COUNT(b.StudentSysNO) AS StudentSUM                                                             
                                FROM VELLENOInfo.dbo.ImmuneRecord a WITH(NOLOCK)
                                JOIN VELLENOInfo.dbo.ImmuneStudent b WITH(NOLOCK)
                                ON a.SysNO = b.RecordSysNO
                                JOIN VELLENOInfo.dbo.StudentInfo c WITH(NOLOCK)
                                ON b.StudentSysNO = c.SysNO
                                WHERE 1 = 1                              
                            ");
            foreach (string key in htParams.Keys)
            {
                if (key.Equals("ImmuneSysNO"))
                {
                    sbWhere.Append(" AND a.ImmuneSysNO = '" + EscapeSql(htParams[key].ToString().Trim()) + "'");
                }
                if (key.Equals("ImmuneName"))
                {
                    sbWhere.Append(" AND a.ImmuneName like '%" + EscapeSql(htParams[key].ToString().Trim()) + "%'");
                }
                if (key.Equals("StartTime"))
                {
                    sbWhere.Append(" AND a.ImmuneTime >= '" + EscapeSql(htParams["StartTime"].ToString().Trim()) + "'");
                }
                if (key.Equals("EndTime"))
                {
                    sbWhere.Append(" AND a.ImmuneTime < '" + EscapeSql(htParams["EndTime"].ToString().Trim()) + "'");
                }
                if (key.Equals("ClassSysNO"))
                {
                    sbWhere.Append(" AND c.ClassSysNO = '" + EscapeSql(htParams[key].ToString().Trim()) + "'");
                }
            }
            // Grouping comes after every filter, so StudentSUM counts only the links that pass the
            // time, name and class conditions.
            sbWhere.Append(" GROUP BY a.ImmuneSysNO");
            return SQLHelper.ExecuteDatatable(sbWhere.ToString());
        }
        /// <summary>
        /// 获取所有学生列表
        /// </summary>
        public static System.Data.DataTable GetAllStudentList()
        {
            // Lists every student that has a matching ClassInfo row; the inner join leaves out the
            // others. Age is selected as an empty string so the column exists before
            // CommonBiz.SetStudentAge is given the table. ResidenceType '1' gets the urban label
            // and any other value, NULL included, gets the rural one; Gender 1 gets the male label
            // and anything else gets the female one.
            string strSQL = @"
                            SELECT
                            a.Name,
                            a.DisplayName,
                            a.StudentID,
							b.ClassName,
                            CONVERT(VARCHAR(10),a.Birthday,120) AS Birthday,                            
                            '' AS Age,
                            CASE a.ResidenceType
                            WHEN '1' THEN '城镇户口'
                            ELSE '农村户口'
                            END AS ResidenceType,
                            a.SysNO AS StudentSysNO,
                            b.SysNO AS ClassSysNO,
                            b.GradeSysNO,
                            a.Address,
                            CASE a.Gender 
                             WHEN 1 THEN '男'
                             ELSE '女'
                             END AS Gender
                            FROM
                            VELLENOInfo.dbo.StudentInfo a WITH(NOLOCK)
                            JOIN VELLENOInfo.dbo.ClassInfo b WITH(NOLOCK)
                            ON a.ClassSysNO = b.SysNO
                            ";
            System.Data.DataTable dt = SQLHelper.ExecuteDatatable(strSQL);
            CommonBiz.SetStudentAge(dt);
            return dt;
        }

        /// <summary>
        /// 获取接种记录的学生列表
        /// </summary>
        public static System.Data.DataTable GetImmuneStudentList(Hashtable htParams)
        {
            // htParams must contain RecordSysNO, which is read without a check; if the key is
            // missing, ToString is called on null and throws.
            StringBuilder sbWhere = new StringBuilder(@"
                            SELECT a.StudentSysNO
                            FROM VELLENOInfo.dbo.ImmuneStudent a WITH(NOLOCK)
                            JOIN VELLENOInfo.dbo.StudentInfo b WITH(NOLOCK)
                            ON a.StudentSysNO = b.SysNO
                            WHERE 1 = 1
                            ");
            sbWhere.Append(" AND a.RecordSysNO = '" + EscapeSql(htParams["RecordSysNO"].ToString().Trim()) + "'");
            // The mere presence of NotClause, whatever its value, skips the Name and ClassSysNO
            // filters and returns every student linked to the record.
            if (!htParams.ContainsKey("NotClause"))
            {
                foreach (string key in htParams.Keys)
                {
                    if (key.Equals("Name"))
                    {
                        sbWhere.Append(" AND b.Name like '%" + EscapeSql(htParams[key].ToString().Trim()) + "%'");
                    }
                    if (key.Equals("ClassSysNO"))
                    {
                        sbWhere.Append(" AND b.ClassSysNO = '" + EscapeSql(htParams[key].ToString().Trim()) + "'");
                    }
                }
            }
            return SQLHelper.ExecuteDatatable(sbWhere.ToString());
        }
        #region 增删改操作

        /// <summary>
        /// 插入记录
        /// </summary>
        public static void InsertImmuneRecord(VELLENO.Interfaces.Persistence.ImmuneRecord record)
        {
            #region  SQL

            // The INSERT and SELECT SCOPE_IDENTITY() are sent as one batch, so the identity that
            // is read back belongs to this insert, in the same scope.
            string strSQL = @"
                           INSERT INTO VELLENOInfo.dbo.ImmuneRecord
                            (ImmuneSysNO,ImmuneName,ImmuneDescription,ImmuneSubSysNO,ImmuneSubName,Memo,ImmuneTime)
                            VALUES(
                            '{0}',
                            '{1}',
                            '{2}',
                            '{3}',
                            '{4}',
                            '{5}',
                            '{6}'
                            )

                            SELECT SCOPE_IDENTITY()  
                            ";
            // Values fill {0} to {6} in column order, each escaped; ImmnueName is the record's
            // property as it is spelled.
            strSQL = string.Format(strSQL, EscapeSql(record.ImmuneSysNO), EscapeSql(record.ImmnueName),
                EscapeSql(record.ImmuneDescription), EscapeSql(record.ImmuneSubSysNO), EscapeSql(record.ImmuneSubName), EscapeSql(record.Memo),
                EscapeSql(record.ImmuneTime));

            // The new identity, taken as a string from the first cell of the first row, becomes
            // the RecordSysNO of the student links. Those links are written in a separate
            // SQLHelper call made after this one.
            string intSysNO = SQLHelper.ExecuteDatatable(strSQL).Rows[0][0].ToString();
            SetImmuneStudent(intSysNO, record.StudentSysNOList);
            #endregion

        }


        /// <summary>
        /// 修改记录
        /// </summary>
        public static void UpdateImmuneRecord(VELLENO.Interfaces.Persistence.ImmuneRecord record)
        {
            #region  SQL
            // If {7} matches no row, nothing is updated, but SetImmuneStudent below still runs and
            // writes links for that SysNO.
            string strSQL = @"
                            UPDATE VELLENOInfo.dbo.ImmuneRecord
                            SET ImmuneSysNO = '{0}',
                            ImmuneName = '{1}',
                            ImmuneDescription = '{2}',
                            ImmuneSubSysNO = '{3}',
                            ImmuneSubName = '{4}',
                            Memo = '{5}',
                            ImmuneTime = '{6}'
                            WHERE SysNO = '{7}'
                            ";
            strSQL = string.Format(strSQL, EscapeSql(record.ImmuneSysNO), EscapeSql(record.ImmnueName),
                EscapeSql(record.ImmuneDescription), EscapeSql(record.ImmuneSubSysNO), EscapeSql(record.ImmuneSubName), EscapeSql(record.Memo),
                EscapeSql(record.ImmuneTime), EscapeSql(record.SysNO));

            SQLHelper.ExecuteNonQuery(strSQL);
            // The record's links are replaced by exactly record.StudentSysNOList.
            SetImmuneStudent(record.SysNO,record.StudentSysNOList);
            #endregion
        }


        /// <summary>
        /// 设置接种学员
        /// </summary>
        public static void SetImmuneStudent(string RecordSysNO, List<string> StudentSysNOList)
        {
            // The DELETE comes first in the same batch, so the list fully replaces the old links.
            // An empty list leaves the record with no students, and a null list throws in the
            // foreach.
            StringBuilder sbSQL = new StringBuilder(@"            
                            DELETE FROM VELLENOInfo.dbo.ImmuneStudent
                            WHERE RecordSysNO = '" + EscapeSql(RecordSysNO) + @"'
                            ");
            #region  SQL

            string strSQLInsert = @"
                            INSERT INTO VELLENOInfo.dbo.ImmuneStudent
                            (RecordSysNO,StudentSysNO)
                            VALUES(
                            '{0}',
                            '{1}'
                            )
                            ";
            // Adds one INSERT per entry, so duplicate entries give duplicate INSERTs. Example:
            // RecordSysNO "5" with ["3","8"] yields the DELETE followed by two INSERT statements.
            foreach (string body in StudentSysNOList)
            {
               string strSQLIns = string.Format(strSQLInsert, EscapeSql(RecordSysNO), EscapeSql(body));
               sbSQL.Append(strSQLIns);
            }
            SQLHelper.ExecuteNonQuery(sbSQL.ToString());
            
            #endregion

        }



        /// <summary>
        /// 删除记录
        /// </summary>
        public static void DeleteImmuneRecord(string RecordSysNO)
        {
            #region  SQL
            // Both statements use the same {0}, so one escaped SysNO removes the record and then
            // all of its ImmuneStudent links.
            string strSQL = @"
                            DELETE FROM VELLENOInfo.dbo.ImmuneRecord
                            WHERE SysNO = '{0}'

                            DELETE FROM VELLENOInfo.dbo.ImmuneStudent
                            WHERE RecordSysNO = '{0}'
                            ";
            strSQL = string.Format(strSQL, EscapeSql(RecordSysNO));
            SQLHelper.ExecuteNonQuery(strSQL);
            #endregion

        }

        #endregion

        #region 学生免疫记录

        /// <summary>
        /// 获取学生所有的免疫记录 一条记录只显示一次疫苗名称，适合报表打印承检单
        /// </summary>
        public static System.Data.DataTable GetRecordList_ByStudent(string StudentSysNO)
        {
            // Returns only records linked to the student through ImmuneStudent, and DISTINCT
            // collapses duplicate link rows. Unlike the list queries, ImmuneName is always the
            // record's own column and is never looked up in the enum table.
            string SQL = @"
                           SELECT DISTINCT 
                            a.SysNO,
                            a.ImmuneSysNO,
                            a.ImmuneName,
                            a.ImmuneDescription,
                            a.ImmuneSubSysNO,
                            a.ImmuneSubName,
                            a.Memo,
                            CONVERT(VARCHAR(10),a.ImmuneTime,120) AS ImmuneTime
                             FROM VELLENOInfo.dbo.ImmuneRecord a WITH(NOLOCK)
		                    JOIN  VELLENOInfo.dbo.ImmuneStudent b WITH(NOLOCK)
		                    ON a.SysNO = b.RecordSysNO
		                    WHERE b.StudentSysNO = '{0}'
                            ";
            SQL = string.Format(SQL, EscapeSql(StudentSysNO));
            return SQLHelper.ExecuteDatatable(SQL);


        }



        #endregion
    }
}
