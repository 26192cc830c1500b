/*
 * Archives students into history tables and reads that history back. For a single student or a
 * whole class, the current student row is copied with a log stamp. On a departure, linked
 * relatives and their links are copied as well, and then the live rows are deleted. The order of
 * those three steps matters, because each delete removes rows that the earlier inserts read from.
 * The read side returns a filtered list with one newest snapshot per student, the full timeline of
 * one student, and per-detail counts used by the two chart methods.
 */
using System;
using System.Collections;
using System.Text;
using System.Data;
using VELLENO.Common;

namespace VELLENO.ClientBiz.Files
{
    /// <summary>
    /// Copies live VELLENOInfo rows into VELLENOInfohistory tables, either for one student or for a whole
    /// class, and reads that history back for lists, a single student's timeline and charts. All
    /// SQL is built by string formatting, with every value passed through EscapeSql.
    /// </summary>
    public class HistoryManager
    {
        /// <summary>
        /// Records a state change that leaves the student in place: only the student snapshot is
        /// archived, and no relatives or live rows are touched.
        /// </summary>
        public static void InsertStudentHistory_Normal(string StudentSysNO, VELLENO.Interfaces.Persistence.HistoryLog Log)
        {
            InsertStudentInfoHistory(StudentSysNO, Log);
        }

        /// <summary>
        /// Departure path for one student. The snapshot and relative copies must run before
        /// DeleteCurrentInfo, since that step removes the StudentInfo and RelationShip rows the
        /// copies join on.
        /// </summary>
        public static void InsertStudentHistory_OutGarden(string StudentSysNO, VELLENO.Interfaces.Persistence.HistoryLog Log)
        {
            InsertStudentInfoHistory(StudentSysNO, Log);
            // Both log memo columns of the relative history rows are filled with empty strings on
            // this path.
            InsertRelativeInfoHistory(StudentSysNO, string.Empty, string.Empty);
            // This is the step that makes the student a leaver: live student and link rows, and
            // relatives no other student still links to, are gone afterwards. Each of the three steps is a separate ExecuteNonQuery
            // call.
            DeleteCurrentInfo(StudentSysNO);
        }


        /// <summary>
        /// Copies the live StudentInfo row whose SysNO matches into StudentInfoHistory and stamps
        /// it with the log fields. If no row matches, nothing is inserted and no error is raised
        /// here.
        /// </summary>
        private static void InsertStudentInfoHistory(string StudentSysNO, VELLENO.Interfaces.Persistence.HistoryLog Log)
        {
            // The placeholder {0} appears twice: once as the literal StudentSysNO value stored in
            // the history row, and once in the WHERE filter. Placeholders {1} to {5} carry the
            // HistoryLog fields in the same order as the Format arguments below.
            string sql = @"
                            INSERT INTO VELLENOInfohistory.dbo.StudentInfoHistory
                                  (Name,DisplayName,FormerName,Gender,StudentID,SocialID,ResidencePlace,ResidenceType,Nationality,OriginPlace,Ethnic,ClassSysNO,Birthday,StudentType,Address,InDate,Picture,Interest,BedNumber,Memo,StudentSysNO,LogType,LogTypeDetail,LogDescription,LogTime,LogMemo)
                             
                            SELECT Name,DisplayName,FormerName,Gender,StudentID,SocialID,ResidencePlace,ResidenceType,Nationality,OriginPlace,Ethnic,ClassSysNO,Birthday,StudentType,Address,InDate,Picture,Interest,BedNumber,Memo,
                            '{0}','{1}','{2}','{3}','{4}','{5}'
                            FROM VELLENOInfo.dbo.StudentInfo WITH(NOLOCK)
                            WHERE SysNO = '{0}'
                            ";
            // LogTime is turned into text with AppConst.DateTimePattern before escaping, so the
            // stored value follows that pattern. Every other value is passed through EscapeSql,
            // which doubles single quotes so they stay inside the quoted literals.
            sql = String.Format(sql, EscapeSql(StudentSysNO), EscapeSql(Log.LogType), EscapeSql(Log.LogTypeDetail), EscapeSql(Log.LogDescription), EscapeSql(Log.LogTime.ToString(AppConst.DateTimePattern)), EscapeSql(Log.LogMemo));
            SQLHelper.ExecuteNonQuery(sql); 

        }

        /// <summary>
        /// Archives every relative linked to this student, together with the student-to-relative
        /// link pairs, in one batch. The relative rows are copied once per RelationShip row that
        /// joins them to the student.
        /// </summary>
        private static void InsertRelativeInfoHistory(string StudentSysNO, string LogMemo1, string LogMemo2)
        {
           // The join runs RelativeInfo to RelationShip to StudentInfo, so only relatives with a
           // link row to an existing student are copied. The column RelationShipSysNO is taken
           // from the relative row itself, not from the link table.
           string sql = @"
                            INSERT INTO VELLENOInfoHistory.dbo.RelativeInfoHistory
(Name,DisplayName,Gender,Nationality,RelationShipSysNO,MobilePhone,TelePhone,Company,Picture,Memo,SMValid,RelativeSysNO,LogMemo1,LogMemo2)

SELECT
a.Name,a.DisplayName,a.Gender,a.Nationality,a.RelationShipSysNO,a.MobilePhone,a.TelePhone,a.Company,a.Picture,a.Memo,a.SMValid,
a.SysNO,'{1}','{2}'
                                    FROM   VELLENOInfo.dbo.RelativeInfo a WITH(NOLOCK)
                                   JOIN VELLENOInfo.dbo.RelationShip b WITH(NOLOCK)
                                     ON a.SysNO = b.RelativeSysNO
                                   JOIN VELLENOInfo.dbo.StudentInfo c WITH(NOLOCK)
                                     ON b.StudentSysNO = c.SysNO
                                    WHERE  c.SysNO = '{0}' 
                            ";

           // This statement uses only {0}, so the single Format call below can serve both
           // statements at once.
           string sql2 = @"
                                    INSERT INTO VELLENOInfoHistory.dbo.RelationshipHistory
                                    (StudentSysNO,RelativeSysNO)

                                    SELECT c.SysNO,a.SysNO
                                     FROM   VELLENOInfo.dbo.RelativeInfo a WITH(NOLOCK)
                                   JOIN VELLENOInfo.dbo.RelationShip b WITH(NOLOCK)
                                     ON a.SysNO = b.RelativeSysNO
                                   JOIN VELLENOInfo.dbo.StudentInfo c WITH(NOLOCK)
                                     ON b.StudentSysNO = c.SysNO
                                    WHERE  c.SysNO = '{0}' 
";
           // Concatenating the two statements before formatting lets one ExecuteNonQuery call run
           // both INSERTs as a single batch.
           sql += sql2;
           sql = String.Format(sql, EscapeSql(StudentSysNO), EscapeSql(LogMemo1), EscapeSql(LogMemo2));
           SQLHelper.ExecuteNonQuery(sql);

        }

        /// <summary>
        /// Deletes the live data for one student in a fixed order: relatives first, then links,
        /// then the student row.
        /// </summary>
        private static void DeleteCurrentInfo(string StudentSysNO)
        {
            // Relatives must be deleted first, because the subquery finds them by joining through
            // RelationShip and StudentInfo, and those rows are deleted afterwards. The NOT EXISTS
            // keeps any relative still linked to a different student. For example, if relative R
            // is linked to students A and B, removing A leaves R in place and deletes only the A–R
            // link.
            string sql = @"
                            DELETE FROM VELLENOInfo.dbo.RelativeInfo
                            WHERE SysNO IN(
                            SELECT a.SysNO
                             FROM   VELLENOInfo.dbo.RelativeInfo a WITH(NOLOCK)
                                                               JOIN VELLENOInfo.dbo.RelationShip b WITH(NOLOCK)
                                                                 ON a.SysNO = b.RelativeSysNO
                                                               JOIN VELLENOInfo.dbo.StudentInfo c WITH(NOLOCK)
                                                                 ON b.StudentSysNO = c.SysNO
                                                                WHERE  c.SysNO = '{0}' 
                                                                  AND NOT EXISTS (SELECT 1 FROM VELLENOInfo.dbo.RelationShip r WITH(NOLOCK)
                                                                                  WHERE r.RelativeSysNO = a.SysNO AND r.StudentSysNO <> '{0}')
                            )

                            DELETE FROM VELLENOInfo.dbo.Relationship
                            WHERE StudentSysNO = '{0}'

                            DELETE FROM VELLENOInfo.dbo.StudentInfo
                            WHERE SysNO = '{0}'
                            ";
            // The same escaped StudentSysNO fills every {0} in all three statements.
            sql = String.Format(sql, EscapeSql(StudentSysNO));
            SQLHelper.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// Class version of the normal path: it archives a snapshot of every student whose
        /// ClassSysNO matches, and deletes nothing.
        /// </summary>
        public static void InsertStudentHistory_Class_Normal(string ClassSysNO, VELLENO.Interfaces.Persistence.HistoryLog Log)
        {
            InsertStudentInfoHistory_Class(ClassSysNO, Log);
        }

        /// <summary>
        /// Class departure path, with the same ordering requirement as the single-student version:
        /// both copies run before DeleteCurrentInfo_Class removes the rows they read.
        /// </summary>
        public static void InsertStudentHistory_Class_OutGarden(string ClassSysNO, VELLENO.Interfaces.Persistence.HistoryLog Log)
        {
            InsertStudentInfoHistory_Class(ClassSysNO, Log);
            InsertRelativeInfoHistory_Class(ClassSysNO, string.Empty, string.Empty);
            DeleteCurrentInfo_Class(ClassSysNO);
        }


        /// <summary>
        /// Copies every StudentInfo row in the class into StudentInfoHistory, with the same log
        /// stamp on each row.
        /// </summary>
        private static void InsertStudentInfoHistory_Class(string ClassSysNO, VELLENO.Interfaces.Persistence.HistoryLog Log)
        {
            // Unlike the single-student query, the StudentSysNO column is filled from each row's
            // own SysNO, so every student keeps their own number. Placeholder {0} is used only in
            // the class filter.
            string sql = @"
                            INSERT INTO VELLENOInfohistory.dbo.StudentInfoHistory
                                  (Name,DisplayName,FormerName,Gender,StudentID,SocialID,ResidencePlace,ResidenceType,Nationality,OriginPlace,Ethnic,ClassSysNO,Birthday,StudentType,Address,InDate,Picture,Interest,BedNumber,Memo,StudentSysNO,LogType,LogTypeDetail,LogDescription,LogTime,LogMemo)
                             
                            SELECT Name,DisplayName,FormerName,Gender,StudentID,SocialID,ResidencePlace,ResidenceType,Nationality,OriginPlace,Ethnic,ClassSysNO,Birthday,StudentType,Address,InDate,Picture,Interest,BedNumber,Memo,
                            SysNO,'{1}','{2}','{3}','{4}','{5}'
                            FROM VELLENOInfo.dbo.StudentInfo WITH(NOLOCK)
                            WHERE ClassSysNO = '{0}'
                            ";
            // If the class has no students, the INSERT adds zero rows.
            sql = String.Format(sql, EscapeSql(ClassSysNO), EscapeSql(Log.LogType), EscapeSql(Log.LogTypeDetail), EscapeSql(Log.LogDescription), EscapeSql(Log.LogTime.ToString(AppConst.DateTimePattern)), EscapeSql(Log.LogMemo));
            SQLHelper.ExecuteNonQuery(sql); 
        }

        /// <summary>
        /// Archives the relatives and links of every student in the class. A relative linked to two
        /// students of the same class yields two RelativeInfoHistory rows, one per link.
        /// </summary>
        private static void InsertRelativeInfoHistory_Class(string ClassSysNO, string LogMemo1, string LogMemo2)
        {
            string sql = @"
                            INSERT INTO VELLENOInfoHistory.dbo.RelativeInfoHistory
(Name,DisplayName,Gender,Nationality,RelationShipSysNO,MobilePhone,TelePhone,Company,Picture,Memo,SMValid,RelativeSysNO,LogMemo1,LogMemo2)

SELECT
a.Name,a.DisplayName,a.Gender,a.Nationality,a.RelationShipSysNO,a.MobilePhone,a.TelePhone,a.Company,a.Picture,a.Memo,a.SMValid,
a.SysNO,'{1}','{2}'
                                    FROM   VELLENOInfo.dbo.RelativeInfo a WITH(NOLOCK)
                                   JOIN VELLENOInfo.dbo.RelationShip b WITH(NOLOCK)
                                     ON a.SysNO = b.RelativeSysNO
                                   JOIN VELLENOInfo.dbo.StudentInfo c WITH(NOLOCK)
                                     ON b.StudentSysNO = c.SysNO
                                    WHERE  c.ClassSysNO = '{0}' 
                            ";

            // Like the single-student batch, this statement only needs {0}, here matched against
            // c.ClassSysNO.
            string sql2 = @"
                                    INSERT INTO VELLENOInfoHistory.dbo.RelationshipHistory
                                    (StudentSysNO,RelativeSysNO)

                                    SELECT c.SysNO,a.SysNO
                                     FROM   VELLENOInfo.dbo.RelativeInfo a WITH(NOLOCK)
                                   JOIN VELLENOInfo.dbo.RelationShip b WITH(NOLOCK)
                                     ON a.SysNO = b.RelativeSysNO
                                   JOIN VELLENOInfo.dbo.StudentInfo c WITH(NOLOCK)
                                     ON b.StudentSysNO = c.SysNO
                                    WHERE  c.ClassSysNO = '{0}' 
";
            sql += sql2;
            // One Format call fills both statements, and the two INSERTs then run together in one
            // ExecuteNonQuery call.
            sql = String.Format(sql, EscapeSql(ClassSysNO), EscapeSql(LogMemo1), EscapeSql(LogMemo2));
            SQLHelper.ExecuteNonQuery(sql); 
        }

        /// <summary>
        /// Although the parameter is named StudentSysNO, its value is compared against ClassSysNO
        /// in every statement below.
        /// </summary>
        private static void DeleteCurrentInfo_Class(string StudentSysNO)
        {
            // A relative is deleted only if no link ties it to a student outside this class. For
            // example, if R is linked to A in class C1 and to B in class C2, clearing C1 keeps R.
            // Relatives must go first, and links must go before students, because each subquery
            // reads rows that a later statement deletes.
            string sql = @"
                            DELETE FROM VELLENOInfo.dbo.RelativeInfo
                            WHERE SysNO IN(
                            SELECT a.SysNO
                            FROM   VELLENOInfo.dbo.RelativeInfo a WITH(NOLOCK)
                                                               JOIN VELLENOInfo.dbo.RelationShip b WITH(NOLOCK)
                                                                 ON a.SysNO = b.RelativeSysNO
                                                               JOIN VELLENOInfo.dbo.StudentInfo c WITH(NOLOCK)
                                                                 ON b.StudentSysNO = c.SysNO
                                                                WHERE  c.ClassSysNO = '{0}' 
                                                                  AND NOT EXISTS (SELECT 1 FROM VELLENOInfo.dbo.RelationShip r WITH(NOLOCK)
                                                                                  JOIN VELLENOInfo.dbo.StudentInfo s WITH(NOLOCK) ON r.StudentSysNO = s.SysNO
                                                                                  WHERE r.RelativeSysNO = a.SysNO AND s.ClassSysNO <> '{0}')
                            )

                            DELETE FROM VELLENOInfo.dbo.Relationship
                            WHERE StudentSysNO IN(
                            SELECT SysNO
                            FROM   VELLENOInfo.dbo.StudentInfo WITH(NOLOCK)
                                   WHERE  ClassSysNO = '{0}' 
                            ) 

                            DELETE FROM VELLENOInfo.dbo.StudentInfo
                            WHERE  ClassSysNO = '{0}' 
                            ";
            // The single escaped class number is substituted into all four {0} occurrences.
            sql = String.Format(sql, EscapeSql(StudentSysNO));
            SQLHelper.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// 获取历史查询列表
        /// </summary>
        /// <param name="htParams"></param>
        /// <returns></returns>
        public static DataTable GetStutentInfoList(Hashtable htParams)
        {
            // The inner query numbers each student's history rows from the newest SysNO down, and
            // the outer filter keeps new_index 1. For example, rows 7, 12 and 15 for one student
            // return only row 15. Filters are appended inside the subquery, so the row shown is
            // the newest one that matches the filters, not necessarily the newest overall.
            StringBuilder sqlBuilder = new StringBuilder(@"                            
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
                                    a.StudentSysNO
                                        FROM (
                                    SELECT *,ROW_NUMBER() OVER(PARTITION BY StudentSysNO ORDER BY SysNO DESC) AS new_index 
                                    FROM VELLENOInfohistory.dbo.StudentInfoHistory WITH(NOLOCK)
                                    WHERE 1 = 1
                                   
                            ");
            // Keys that are not one of the five names checked below are ignored. An empty
            // Hashtable returns the newest snapshot of every archived student.
            foreach (string sKey in htParams.Keys)
            {
                // Name is a substring match. A % or _ in the input still acts as a LIKE wildcard,
                // because EscapeSql only doubles quotes.
                if (sKey == "Name")
                {
                    sqlBuilder.Append(" AND Name like '%" + EscapeSql(htParams[sKey].ToString().Trim()) + "%'");
                }
                // This compares against the stored raw value, not the text label that the SELECT
                // produces for Gender.
                if (sKey == "Gender")
                {
                    sqlBuilder.Append(" AND Gender ='" + EscapeSql(htParams[sKey].ToString().Trim()) + "'");
                }
                if (sKey == "StudentType")
                {
                    sqlBuilder.Append(" AND StudentType ='" + EscapeSql(htParams[sKey].ToString().Trim()) + "'");
                }
                // HistoryType filters on the raw LogType code stored in the history rows.
                if (sKey == "HistoryType")
                {
                    sqlBuilder.Append(" AND LogType = '" + EscapeSql(htParams[sKey].ToString().Trim()) + "'");
                }
                // This filter works on the two codes '3' and '5', which the single-student query
                // labels 毕业 and 退学.
                if (sKey == "InGarden")
                {
                    // A value of "1" means students still present. Any other value selects
                    // students who have left.
                    if (htParams[sKey].ToString() == "1")
                    {
                        // This excludes a student if any of their history rows has code 3 or 5,
                        // even when that row is older than the snapshot returned.
                        sqlBuilder.Append(" AND StudentSysNO NOT IN (SELECT StudentSysNO FROM VELLENOInfohistory.dbo.StudentInfoHistory WITH(NOLOCK) WHERE LogType = '3' OR LogType = '5')");
                    }
                    else {
                        // This keeps only rows with code 3 or 5, so the newest such row per
                        // student is the one returned.
                        sqlBuilder.Append(" AND (LogType = '3' OR LogType = '5')");
                    }
                }
            }

            // This closes the subquery opened in the constructor string, so it must stay the last
            // text appended.
            sqlBuilder.Append(@"
             )a
                               WHERE a.new_index = 1
                                ORDER BY a.SysNO
            ");

            // The result has one row per StudentSysNO, ordered by the SysNO of the chosen history
            // row.
            return SQLHelper.ExecuteDatatable(sqlBuilder.ToString());
        }


        /// <summary>
        ///  获取指定历史学生信息
        /// </summary>
        /// <param name="StudentSysNO"></param>
        /// <returns></returns>
        public static DataTable GetStutentInfoSingle(string StudentSysNO)
        {
            // Returns every history row for the student in insertion order, forming a timeline.
            // LogType codes 1 to 5 become text labels, and any other code yields NULL because the
            // CASE has no ELSE.
            string sql = @"
                             SELECT SysNO,                 
                                    Name,                  
                                    DisplayName,
                                    FormerName,
                                    CASE Gender
                                    WHEN 1 THEN '男'
                                    ELSE '女' END
                                    AS Gender,
                                    StudentID,
                                    SocialID,
                                    ResidencePlace,
                                    CASE ResidenceType
                                    WHEN 1 THEN '城镇户口'
                                    WHEN 2 THEN '农村户口'
                                    ELSE '' END
                                    AS ResidenceType,
                                    Nationality,
                                    OriginPlace,
                                    Ethnic,
                                    CONVERT(VARCHAR(10),Birthday,120) AS Birthday,
                                    CASE StudentType
                                    WHEN 0 THEN '全托'
                                    WHEN 1 THEN '日托'
                                    ELSE '' END
                                    AS StudentType,
                                    Address,
                                    CONVERT(VARCHAR(10),InDate,120) AS InDate,
                                    Interest,
                                    BedNumber,
                                    Memo,
                                    CASE LogType
									WHEN '1' THEN '入学'
									WHEN '2' THEN '升级'
									WHEN '3' THEN '毕业'
									WHEN '4' THEN '转班'
									WHEN '5' THEN '退学'
									END AS LogType,
                                    LogDescription,                                    
                                    CONVERT(VARCHAR(10),LogTime,120) AS LogTime,
                                    LogMemo
                                          
                                  FROM VELLENOInfohistory.dbo.StudentInfoHistory WITH(NOLOCK)
                                  WHERE StudentSysNO = '{0}'
								  ORDER BY SysNO
                            ";

            // An unknown StudentSysNO produces an empty DataTable, not an error.
            sql = String.Format(sql, EscapeSql(StudentSysNO));
            return SQLHelper.ExecuteDatatable(sql);
        }

        /// <summary>
        /// 获得转园统计
        /// </summary>
        /// <returns></returns>
        public static DataTable GetChartTransfer()
        {
            // The numeric value of the enum member is passed through GetChartData and matched
            // against LogType.
            return GetChartData(appEnum.HistoryOperationType.班级转园);
        }

        /// <summary>
        /// 获得离园统计
        /// </summary>
        /// <returns></returns>
        public static DataTable GetChartQuit()
        {
            // Same query as GetChartTransfer, but for the withdrawal operation type.
            return GetChartData(appEnum.HistoryOperationType.退学);
        }

        /// <summary>
        /// Counts history rows of one LogType, grouped by detail code and description. Detail
        /// '1000' is shown with the label 其它 in place of its stored description.
        /// </summary>
        private static DataTable GetChartData(appEnum.HistoryOperationType LogType)
        {
            // COUNT(LogTypeDetail) skips rows where LogTypeDetail is NULL, so such a group reports
            // a SUM of 0.
            string sql = @"
                             SELECT LogTypeDetail,
                            COUNT(LogTypeDetail) AS SUM,
                            CASE LogTypeDetail
                            WHEN '1000' THEN '其它'
                            ELSE LogDescription
                            END AS LogDescription
                            FROM VELLENOInfohistory.dbo.StudentInfoHistory WITH(NOLOCK)
                            WHERE LogType = '{0}'
                            GROUP BY LogTypeDetail,LogDescription
                            ";

            // The enum is cast to int and then to string, so it compares against the text values
            // stored in LogType. No escaping is applied, since only digits and a minus sign can
            // appear.
            sql = String.Format(sql,((int)LogType).ToString());
            return SQLHelper.ExecuteDatatable(sql);
        }

        /// <summary>
        /// Shared by every query that builds SQL text from caller values. It assumes each value
        /// will be placed between single quotes in the SQL.
        /// </summary>
        private static string EscapeSql(object value)
        {
            // Null becomes an empty string, and any other value is converted with ToString and has
            // each single quote doubled. For example, O'Brien becomes O''Brien.
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }
    }
}
