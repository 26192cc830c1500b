/*
 * Reads and writes student records, their links to relatives and the relatives' SMS flag by
 * building SQL Server batches as text and passing them to SQLHelper. The one exception is the
 * class-based list, which comes from the in-memory DALDEFEN.ClientBiz.Total.StudentList. Every
 * value placed inside a quoted literal first goes through FormatSql or EscapeSql, which double
 * single quotes before substitution. Insert and update join three parts into one batch: the
 * student statement, the RelationShip inserts from GetRelationSQLString and the SMValid updates
 * from GetRelationSQLString2. The relationship text must have its {0} placeholder filled with the
 * student key before it runs. Delete removes the student, optionally its relatives, then its links
 * and its history rows, all in a single batch.
 */
using System;
using System.Data;
using System.Collections;
using System.Text;
using System.Linq;
using System.Collections.Generic;

namespace VELLENO.ClientBiz.Files
{
    public class StudentManager
    {
        /// <summary>
        /// 根据孩子Id取得家庭成员接信息
        /// </summary>
        /// <param name="StudentSysNO"></param>
        /// <returns></returns>
        public static DataTable GetRelativeInfoByStudent(string StudentSysNO)
        {
            // Relatives are reached only through RelationShip rows, so a relative not linked to
            // this student never appears. The LEFT JOIN on RelationshipEnum keeps relatives whose
            // RelationShipSysNO has no match, giving them a null RelationShip. Gender 1 shows as 男
            // and every other value as 女. SMValid 0 gives 'FALSE' and any other value, null
            // included, gives 'TRUE'.
            string sqlString = @"                            
                          SELECT a.SysNO,
                                   a.DisplayName,
                                   CASE a.Gender 
                                   WHEN 1 THEN '男'
                                   ELSE '女'
                                   END AS Gender,
                                   d.EnumName AS RelationShip,
                                   a.MobilePhone,
                                   CASE a.SMValid 
                                   WHEN 0 THEN 'FALSE'
                                   ELSE 'TRUE'
                                   END AS SMValid
                            FROM   VELLENOInfo.dbo.RelativeInfo a WITH(NOLOCK)
                                   JOIN VELLENOInfo.dbo.RelationShip b WITH(NOLOCK)
                                     ON a.SysNO = b.RelativeSysNO
                                   JOIN VELLENOInfo.dbo.StudentInfo c WITH(NOLOCK)
                                     ON b.StudentSysNO = c.SysNO
								   LEFT JOIN VELLENOInfo.dbo.RelationshipEnum d WITH(NOLOCK)
									 ON a.RelationShipSysNO = d.SysNO
                            WHERE  c.SysNO = '{0}'
                            ";
            // The student key is quote-escaped and put in place of the single {0} in the WHERE
            // clause.
            sqlString = FormatSql(sqlString, StudentSysNO);
            return SQLHelper.ExecuteDatatable(sqlString);
        }


        /// <summary>
        /// 将单个孩子信息插入数据库
        /// </summary>
        /// <param name="student"></param>
        /// <param name="Relatives"></param>
        /// <returns></returns>
        public static string InsertStudentInfo(VELLENO.Interfaces.Persistence.Student student, List<VELLENO.Interfaces.Persistence.Relative> Relatives)
        {
            // The INSERT, the DECLARE and SCOPE_IDENTITY share one batch with the statements
            // appended later. That way @StudentSysNO still holds the new identity when the
            // relationship inserts and the final SELECT run. Sent as separate calls, the variable
            // would no longer exist.
            string sqlString = @"
                            INSERT INTO VELLENOInfo.dbo.StudentInfo
                            (Name,DisplayName,FormerName,Gender,StudentID,SocialID,ResidencePlace,ResidenceType,Nationality,OriginPlace,Ethnic,ClassSysNO,Birthday,StudentType,Address,InDate,Picture,Interest,BedNumber,Memo)
                            VALUES(
                            '{0}',
                            '{1}',
                            '{2}',
                            '{3}',
                            '{4}',
                            '{5}',
                            '{6}',
                            '{7}',
                            '{8}',
                            '{9}',
                            '{10}',
                            '{11}',
                            '{12}',
                            '{13}',
                            '{14}',
                            '{15}',
                            '{16}',
                            '{17}',
                            '{18}',
                            '{19}'
                            )

                            DECLARE @StudentSysNO INT

                            SET @StudentSysNO = SCOPE_IDENTITY() 
                            ";
            // The twenty arguments map by position to {0} through {19} and to the column list
            // above. Adding a column means adding it at the same position in all three places.
            sqlString = FormatSql(sqlString, student.Name,
                                                 student.DisplayName,
                                                 student.FormerName,
                                                 student.Gender,
                                                 student.StudentID,
                                                 student.SocialID,
                                                 student.ResidencePlace,
                                                 student.ResidenceType,
                                                 student.Nationality,
                                                 student.OriginPlace,
                                                 student.Ethnic,
                                                 student.ClassSysNO,
                                                 student.Birthday,
                                                 student.StudentType,
                                                 student.Address,
                                                 student.InDate,
                                                 student.Picture,
                                                 student.Interest,
                                                 student.BedNumber,
                                                 student.Memo);


            //生成学生关系sql
            string RelationSQLString = GetRelationSQLString(Relatives);
            // With no relatives the builder returns an empty string and formatting is skipped.
            // Otherwise every {0} in it becomes the bare variable name, e.g. VALUES(@StudentSysNO,
            // '12'), so the database fills in the new key.
            if (RelationSQLString != string.Empty)
            {
                RelationSQLString = string.Format(RelationSQLString, "@StudentSysNO");
            }

            //生成亲属短信信息sql
            string RelationSQLString2 = GetRelationSQLString2(Relatives);

            // This is the only SELECT in the batch, so its single value is the new student key.
            string LastStr = @"
                            SELECT @StudentSysNO
                            ";

            // Returns the new SysNO as trimmed text. The SMValid updates run earlier in the same
            // batch and do not affect this value.
            return SQLHelper.ExecuteDatatable(sqlString + RelationSQLString + RelationSQLString2 + LastStr).Rows[0][0].ToString().Trim();
        }

        /// <summary>
        /// 生成学生关系sql
        /// </summary>
        /// <param name="Relatives"></param>
        /// <returns></returns>
        private static string GetRelationSQLString(List<VELLENO.Interfaces.Persistence.Relative> Relatives)
        {
            // Builds one INSERT per relative, each keeping an unfilled {0} for the student key.
            // The caller must run string.Format on the whole result, which fills every copy at
            // once. The relative key is escaped here because it is concatenated into the text
            // rather than formatted.
            StringBuilder sb = new StringBuilder();
            foreach (VELLENO.Interfaces.Persistence.Relative relative in Relatives)
            {
                sb.Append(@"
                            INSERT INTO VELLENOInfo.dbo.RelationShip
                            (StudentSysNO,RelativeSysNO)
                            VALUES(
                            {0},
                            '" + EscapeSql(relative.SysNO) + @"'
                            )
                            ");
            }
            // An empty list yields an empty string, which both callers test for before formatting.
            return sb.ToString();
        }

        /// <summary>
        /// 生成亲属短信信息sql
        /// </summary>
        /// <param name="Relatives"></param>
        /// <returns></returns>
        private static string GetRelationSQLString2(List<VELLENO.Interfaces.Persistence.Relative> Relatives)
        {

            // Template for setting one relative's SMValid flag. It does not depend on the student,
            // so the caller has no placeholder to fill.
            string sqlString = @"
                                UPDATE VELLENOInfo.dbo.RelativeInfo
                                SET    SMValid = '{0}'
                                WHERE  SysNO = '{1}'
                                ";
            StringBuilder sb = new StringBuilder();
            string r_sql = string.Empty;
            foreach (VELLENO.Interfaces.Persistence.Relative r in Relatives)
            {
                // Both values are escaped and substituted per relative; e.g. a relative with SysNO
                // 7 produces WHERE SysNO = '7'.
                r_sql = FormatSql(sqlString, r.SMValid, r.SysNO);
                sb.Append(r_sql);
            }
            // An empty list yields an empty string, so the batch simply contains no SMValid
            // updates.
            return sb.ToString();

        }

        /// <summary>
        /// 更新孩子信息到数据库
        /// </summary>
        /// <param name="student"></param>
        /// <param name="Relatives"></param>
        public static void UpdateStudentInfo(VELLENO.Interfaces.Persistence.Student student,List<VELLENO.Interfaces.Persistence.Relative> Relatives)
        {
            // {20} appears twice, so one argument keys both the UPDATE and the DELETE. The DELETE
            // clears every existing link for this student before the inserts appended below run,
            // so the final links are exactly the Relatives passed in. The order inside the batch
            // matters: inserting first would let the DELETE remove the new rows too.
            string sqlString = @"
                           UPDATE VELLENOInfo.dbo.StudentInfo
                            SET
                            Name = '{0}'
                            ,DisplayName = '{1}'
                            ,FormerName = '{2}'
                            ,Gender = '{3}'
                            ,StudentID = '{4}'
                            ,SocialID = '{5}'
                            ,ResidencePlace = '{6}'
                            ,ResidenceType = '{7}'
                            ,Nationality = '{8}'
                            ,OriginPlace = '{9}'
                            ,Ethnic = '{10}'
                            ,ClassSysNO = '{11}'
                            ,Birthday = '{12}'
                            ,StudentType = '{13}'
                            ,Address = '{14}'
                            ,InDate = '{15}'
                            ,Picture = '{16}'
                            ,Interest = '{17}'
                            ,BedNumber = '{18}'
                            ,Memo = '{19}'
                            WHERE SysNO ='{20}' 

                        DELETE FROM VELLENOInfo.dbo.RelationShip
                        WHERE StudentSysNO = '{20}'
                            ";
            // Arguments 0 to 19 follow the same order as in InsertStudentInfo; student.SysNO is
            // argument 20.
            sqlString = FormatSql(sqlString, student.Name,
                                                 student.DisplayName,
                                                 student.FormerName,
                                                 student.Gender,
                                                 student.StudentID,
                                                  student.SocialID,
                                                 student.ResidencePlace,
                                                 student.ResidenceType,
                                                 student.Nationality,
                                                 student.OriginPlace,
                                                 student.Ethnic,
                                                 student.ClassSysNO,
                                                 student.Birthday,
                                                 student.StudentType,
                                                 student.Address,
                                                 student.InDate,
                                                 student.Picture,
                                                 student.Interest,
                                                 student.BedNumber,
                                                 student.Memo,
                                                 student.SysNO);

            string RelationSQLString = GetRelationSQLString(Relatives);
            if (RelationSQLString != string.Empty)
            {
                // Unlike the insert path, the key is already known here, so {0} becomes the
                // quoted, escaped SysNO literal, e.g. '15'.
                RelationSQLString = string.Format(RelationSQLString, "'" + EscapeSql(student.SysNO) + "'");
            }

            //生成亲属短信信息sql
            string RelationSQLString2 = GetRelationSQLString2(Relatives);

            // The update, the link reset, the new links and the SMValid updates all go to the
            // database in one call, and nothing is returned.
            SQLHelper.ExecuteNonQuery(sqlString + RelationSQLString + RelationSQLString2);
        }

        /// <summary>
        /// Removes one student and the rows tied to it. When DeleteRelative is true, the
        /// RelativeInfo rows linked to this student are removed as well.
        /// </summary>
        public static void DeleteStudentInfo(string StudentSysNO,bool DeleteRelative)
        {
            string sqlString = @"
                            DELETE FROM VELLENOInfo.dbo.StudentInfo
                            WHERE SysNO = '{0}'
                            ";
            // This statement must come before the RelationShip delete below, because its subquery
            // finds the relatives through those links. Once the links are deleted, it would match
            // nothing.
            if (DeleteRelative)
            {
                sqlString += @"
                            DELETE FROM VELLENOInfo.dbo.RelativeInfo
                            WHERE       SysNO IN (SELECT RelativeSysNO
                                                  FROM   VELLENOInfo.dbo.RelationShip WITH(NOLOCK)
                                                  WHERE  StudentSysNO = '{0}') 
                            ";
            }
            sqlString += @"
                        DELETE FROM VELLENOInfo.dbo.RelationShip
                        WHERE       StudentSysNO = '{0}'
                        ";
            // History rows live in the VELLENOInfoHistory database and are removed in the same
            // batch.
            sqlString += @"
                        DELETE FROM VELLENOInfoHistory.dbo.StudentInfoHistory
                        WHERE       StudentSysNO = '{0}'
                        ";
            // Every {0} in the assembled text receives the same escaped key.
            sqlString = FormatSql(sqlString, StudentSysNO);
            SQLHelper.ExecuteNonQuery(sqlString);
        }



        /// <summary>
        /// 根据组合条件取得学生列表信息
        /// </summary>
        /// <param name="htParams"></param>
        /// <returns></returns>
        public static DataTable GetStutentInfoList(Hashtable htParams)
        {
            // The RelativeName subquery concatenates each linked relative's Name plus a space with
            // FOR XML PATH, and the REPLACE calls strip the <row> wrappers, so two relatives give
            // 'A B '. OUTER APPLY picks at most one RelationShip row, so rs.SysNO is non-null
            // exactly when the student has a link, and no student is duplicated. WHERE 1 = 1 lets
            // every filter below start with AND.
            StringBuilder sqlString = new StringBuilder(@"                            
                            SELECT a.SysNO,                 
                                    a.Name,                  
                                    a.DisplayName,
                                    a.FormerName,
                                    CASE a.Gender
                                    WHEN 1 THEN '男'
                                    ELSE '女' END
                                    AS Gender,
                                    a.StudentID,
                                    a.SocialID,
                                    a.ResidencePlace,
                                    CASE a.ResidenceType
                                    WHEN 1 THEN '城镇户口'
                                    WHEN 2 THEN '农村户口'
                                    ELSE '' END
                                    AS ResidenceType,
                                    a.Nationality,
                                    a.OriginPlace,
                                    a.Ethnic,
                                    b.ClassName,
                                    CONVERT(VARCHAR(10),a.Birthday,120) AS Birthday,
                                    CASE a.StudentType
                                    WHEN 0 THEN '全托'
                                    WHEN 1 THEN '日托'
                                    ELSE '' END
                                    AS StudentType,
                                    a.Address,
                                    CONVERT(VARCHAR(10),a.InDate,120) AS InDate,
                                    a.Interest,
                                    a.BedNumber,
                                    a.Memo,
                                    REPLACE(REPLACE((SELECT bb.Name+' ' FROM VELLENOInfo.dbo.RelativeInfo bb WITH(NOLOCK)
                                                                JOIN VELLENOInfo.dbo.RelationShip cc WITH(NOLOCK) 
                                                                ON cc.RelativeSysNO = bb.SysNO
                                                                WHERE cc.StudentSysNO = a.SysNO
                                                                FOR XML PATH
                                                                ),'<row>',''),'</row>','') AS RelativeName 
                                        FROM VELLENOInfo.dbo.StudentInfo a WITH(NOLOCK)
                                        LEFT JOIN VELLENOInfo.dbo.ClassInfo b WITH(NOLOCK)
                                        ON a.ClassSysNO = b.SysNO
                                        OUTER APPLY (SELECT TOP 1 r.SysNO FROM VELLENOInfo.dbo.Relationship r WITH(NOLOCK)
                                        WHERE r.StudentSysNO = a.SysNO) rs
                                WHERE 1 = 1
                            ");
            // Only the listed keys add conditions, and any other key is ignored. Each value is
            // trimmed and escaped before it is concatenated. Name matches any substring through
            // LIKE '%…%'. ClassSysNO and GradeSysNO filter on the joined ClassInfo row.
            foreach (string p in htParams.Keys)
            {
                if (p == "Name")
                {
                    sqlString.Append(" AND a.Name like '%" + EscapeSql(htParams[p].ToString().Trim()) + "%'");
                }
                if (p == "Gender")
                {
                    sqlString.Append(" AND a.Gender ='" + EscapeSql(htParams[p].ToString().Trim()) + "'");
                }
                if (p == "StudentID")
                {
                    sqlString.Append(" AND a.StudentID = '" + EscapeSql(htParams[p].ToString().Trim()) + "'");
                }
                if (p == "ClassSysNO")
                {
                    sqlString.Append(" AND b.SysNO ='" + EscapeSql(htParams[p].ToString().Trim()) + "'");
                }
                if (p == "GradeSysNO")
                {
                    sqlString.Append(" AND b.GradeSysNO ='" + EscapeSql(htParams[p].ToString().Trim()) + "'");
                }
                if (p == "StudentType")
                {
                    sqlString.Append(" AND a.StudentType ='" + EscapeSql(htParams[p].ToString().Trim()) + "'");
                }
                if (p == "HasRelationship")
                {
                    // Only the exact text "1" asks for students with at least one link; any other
                    // value, such as "0", asks for students with none.
                    if (htParams[p].ToString() == "1")
                    {
                        sqlString.Append(" AND rs.SysNO IS NOT NULL");
                    }
                    else
                    {
                        sqlString.Append(" AND rs.SysNO IS NULL");
                    }
                }
            }
            // Sorts by class key, then by StudentID. Students without a class have a null b.SysNO
            // and so come first in SQL Server's ascending order.
            sqlString.Append(" ORDER BY b.SysNO,a.StudentID");

            return SQLHelper.ExecuteDatatable(sqlString.ToString());
        }

        /// <summary>
        /// 通过班级Id取得班级内学生的基本信息列表
        /// </summary>
        /// <param name="ClassSysNO"></param>
        /// <returns></returns>
        public static DataTable GetStutentInfoList(string ClassSysNO)
        {
            //实例化要返回的数据
            DataTable dt = new DataTable();
            dt.Columns.Add("SysNO", typeof(string));
            dt.Columns.Add("Name", typeof(string));
            //从缓存里取数据
            List<Interface.Persistence.StudentInfo> studentInfoList; //中间表

            // "-1" means every class, so the cached list is used whole. Any other value is
            // compared with class_id as text, so "3" matches class_id 3.
            if (ClassSysNO == "-1")
            {
                studentInfoList = DALDEFEN.ClientBiz.Total.StudentList;
            }
            else
            {
                studentInfoList = DALDEFEN.ClientBiz.Total.StudentList.Where(s => s.basic.class_id.ToString() == ClassSysNO).ToList();
            }
            foreach (Interface.Persistence.StudentInfo info in studentInfoList)
            {
                DataRow row = dt.NewRow();
                // ext may be null, in which case StudentID is empty and the Name column ends in a
                // single space. Otherwise a name X with student_id 2021 gives "X 2021".
                string StudentID = info.ext == null ? string.Empty : info.ext.student_id;
                row["SysNO"] = info.id;
                row["Name"] = info.basic.name + " " + StudentID;
                dt.Rows.Add(row);
            }
            return dt;
        }

        /// <summary>
        /// 获取学生单个人的信息
        /// </summary>
        /// <param name="StudentSysNO"></param>
        /// <returns></returns>
        public static DataTable GetStutentInfoSingle(string StudentSysNO)
        {
            // Returns the stored codes for Gender, ResidenceType, StudentType and ClassSysNO as
            // they are, unlike the list query, which turns them into text or class names.
            string SqlString = @"
                            SELECT a.SysNO,                 
                                a.Name,                  
                                a.DisplayName,
                                a.FormerName,
                                a.Gender,
                                a.StudentID,
                                a.SocialID,
                                a.ResidencePlace,
                                a.ResidenceType,
                                a.Nationality,
                                a.OriginPlace,
                                a.Ethnic,
                                a.ClassSysNO,
                                a.Birthday,
                                a.StudentType,
                                a.Address,
                                a.InDate,
                                a.Picture,
                                a.Interest,
                                a.BedNumber,
                                a.Memo
                             FROM VELLENOInfo.dbo.StudentInfo a WITH(NOLOCK)
                             WHERE a.SysNO = '{0}'
                            ";
            SqlString = FormatSql(SqlString, StudentSysNO);
            return SQLHelper.ExecuteDatatable(SqlString);
        }

        /// <summary>
        /// 检查学号是否已经存在(NULL--true)
        /// </summary>
        /// <param name="StudentID"></param>
        /// <param name="StudentSysNO"></param>
        /// <returns></returns>
        public static bool CheckStudentIDExist(string StudentID, string StudentSysNO)
        {
            // A blank or whitespace-only StudentID returns true at once without a query, the same
            // answer as a duplicate.
            if (StudentID.Trim() == string.Empty)
            {
                return true;
            }
            // SysNO <> '{1}' leaves out the student being edited, so saving a record with its own
            // unchanged StudentID does not count as a duplicate.
            string sqlString = @"
                            IF EXISTS(
                            SELECT 1
                            FROM VELLENOInfo.dbo.StudentInfo WITH(NOLOCK)
                            WHERE StudentID = '{0}'
                            AND SysNO <> '{1}'                            
                            )
                            SELECT 1
                            ELSE
                            SELECT 0
                            ";
            sqlString = FormatSql(sqlString, StudentID, StudentSysNO);
            // The batch always returns exactly one row holding 1 or 0, so Rows[0][0] is present.
            // Only "1" gives true.
            string number = SQLHelper.ExecuteDatatable(sqlString).Rows[0][0].ToString().Trim();
            if (number == "1")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 检查学生的荣耀名是否已经存在
        /// </summary>
        /// <param name="DisplayName"></param>
        /// <param name="StudentSysNO"></param>
        /// <returns></returns>
        public static bool CheckDisplayNameExist(string DisplayName, string StudentSysNO)
        {
            // Works like CheckStudentIDExist but on DisplayName: a blank value returns true at
            // once, and the student's own row is excluded by SysNO.
            if (DisplayName.Trim() == string.Empty)
            {
                return true;
            }
            string sqlString = @"
                            IF EXISTS(
                            SELECT 1
                            FROM VELLENOInfo.dbo.StudentInfo WITH(NOLOCK)
                            WHERE DisplayName = '{0}'
                            AND SysNO <> '{1}'
                            )
                            SELECT 1
                            ELSE
                            SELECT 0
                            ";
            sqlString = FormatSql(sqlString, DisplayName, StudentSysNO);
            string number = SQLHelper.ExecuteDatatable(sqlString).Rows[0][0].ToString().Trim();
            if (number == "1")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 转义sql字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(object value)
        {
            // Convert.ToString turns null into an empty string and other values into their text
            // form. Each single quote is then doubled, e.g. a'b becomes a''b, so the value stays
            // within one quoted SQL literal.
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// 以转义后的参数格式化sql
        /// </summary>
        /// <param name="format"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        private static string FormatSql(string format, params object[] args)
        {
            // Escapes every argument and then formats, so a template must put each placeholder
            // inside quotes. A value already escaped by the caller would be escaped a second time.
            object[] escaped = new object[args.Length];
            for (int i = 0; i < args.Length; i++)
            {
                escaped[i] = EscapeSql(args[i]);
            }
            return string.Format(format, escaped);
        }
    }
}
