/*
 * Reads and writes physical examination records in the PhysicalExamination table by building SQL
 * text and running it through SQLHelper. Each caller-supplied value passes through EscapeValue,
 * which doubles single quotes, before string.Format or concatenation places it inside a quoted SQL
 * literal. The two list queries append optional AND filters taken from known Hashtable keys.
 * GetStatisticsSingle loads one student's records newest first and, column by column, keeps the
 * first non-empty value to build one combined summary record.
 */
using System;
using System.Data;
using System.Collections;
using System.Text;
using VELLENO.Interfaces.Persistence;

namespace VELLENO.ClientBiz.Health
{
    public class PhysicalExaminationManager
    {
        /// <summary>
        /// 体检记录插入
        /// </summary>
        /// <param name="exam"></param>
        public static void InsertPhysicalExaminationInfo(PhysicalExamination exam)
        {
            // The 47 placeholders {0} to {46} follow the column list in order, and each is wrapped
            // in single quotes, so every value, measurements included, is sent as a string literal
            // for the database to convert; SysNO is not in the list, so the new row's key comes
            // from the database side.
            string ExeString = @"
                            INSERT INTO [VELLENOInfo].[dbo].[PhysicalExamination]
           ([RecordName]
           ,[RecordTime]
           ,[StudentSysNO]
           ,[Basic_Height]
           ,[Basic_Weight]
           ,[Head_Eye_LeftEyeSight]
           ,[Head_Eye_RightEyeSight]
           ,[Head_Eye_Trachoma]
           ,[Head_Eye_Conjunctivitis]
           ,[Head_Ear_LeftEar]
           ,[Head_Ear_RightEar]
           ,[Head_Tooth_QTY]
           ,[Head_Tooth_Caries]
           ,[Head_Tooth_Periodontal]
           ,[Surgery_HeadCircumference]
           ,[Surgery_ChestCircumference]
           ,[Surgery_Limbs]
           ,[Surgery_Spine]
           ,[Surgery_Skin]
           ,[Surgery_Lymphaden]
           ,[Medicine_LeftTonsil]
           ,[Medicine_RightTonsil]
           ,[Medicine_BloodPressure]
           ,[Medicine_BloodTypeSysNO]
           ,[Medicine_BloodTypeName]
           ,[Medicine_Hemoglobin]
           ,[Medicine_Heart]
           ,[Medicine_Liver]
           ,[Medicine_Spleen]
           ,[Medicine_Lung]
           ,[Other_Rickets_ChongMen]
           ,[Other_Rickets_FangTou]
           ,[Other_Rickets_PingPongTou]
           ,[Other_Rickets_ZhenTu]
           ,[Other_Rickets_JiXiong]
           ,[Other_Rickets_LeChuanZhu]
           ,[Other_Rickets_HaoShiGou]
           ,[Other_Rickets_YiJingDuoHan]
           ,[Other_Rickets_XO]
           ,[Other_InfantileParalysis]
           ,[Other_Ascarid]
           ,[Other_Skins]
           ,[Other_Deformity]
           ,[Other_Psychosis]
           ,[Other_Hernia]
           ,[Other_Others]
           ,[Memo])
     VALUES
           ('{0}'
           ,'{1}'
           ,'{2}'
           ,'{3}'
           ,'{4}'
           ,'{5}'
           ,'{6}'
           ,'{7}'
           ,'{8}'
           ,'{9}'
           ,'{10}'
           ,'{11}'
           ,'{12}'
           ,'{13}'
           ,'{14}'
           ,'{15}'
           ,'{16}'
           ,'{17}'
           ,'{18}'
           ,'{19}'
           ,'{20}'
           ,'{21}'
           ,'{22}'
           ,'{23}'
           ,'{24}'
           ,'{25}'
           ,'{26}'
           ,'{27}'
           ,'{28}'
           ,'{29}'
           ,'{30}'
           ,'{31}'
           ,'{32}'
           ,'{33}'
           ,'{34}'
           ,'{35}'
           ,'{36}'
           ,'{37}'
           ,'{38}'
           ,'{39}'
           ,'{40}'
           ,'{41}'
           ,'{42}'
           ,'{43}'
           ,'{44}'
           ,'{45}'
           ,'{46}')
                            ";
            // EscapeArgs returns an object array that string.Format takes as its argument array,
            // so each property's position must match its placeholder: RecordName is {0},
            // Medicine_BloodTypeName is {24} and Memo is {46}. Adding a column means adding a
            // column name, a placeholder and an argument at the same position; fewer arguments
            // than the highest placeholder make string.Format throw FormatException.
            ExeString = string.Format(ExeString, EscapeArgs(exam.RecordName, exam.RecordTime, exam.StudentSysNO,
                exam.Basic_Height, exam.Basic_Weight, exam.Head_Eye_LeftEyeSight, exam.Head_Eye_RightEyeSight,
                exam.Head_Eye_Trachoma, exam.Head_Eye_Conjunctivitis, exam.Head_Ear_LeftEar, exam.Head_Ear_RightEar,
                exam.Head_Tooth_QTY, exam.Head_Tooth_Caries, exam.Head_Tooth_Periodontal, exam.Surgery_HeadCircumference,
                exam.Surgery_ChestCircumference, exam.Surgery_Limbs, exam.Surgery_Spine, exam.Surgery_Skin,
                exam.Surgery_Lymphaden, exam.Medicine_LeftTonsil, exam.Medicine_RightTonsil, exam.Medicine_BloodPressure,
                exam.Medicine_BloodTypeSysNO, exam.Medicine_BloodTypeName, exam.Medicine_Hemoglobin, exam.Medicine_Heart,
                exam.Medicine_Liver, exam.Medicine_Spleen, exam.Medicine_Lung, exam.Other_Rickets_ChongMen, exam.Other_Rickets_FangTou,
                exam.Other_Rickets_PingPongTou, exam.Other_Rickets_ZhenTu, exam.Other_Rickets_JiXiong, exam.Other_Rickets_LeChuanZhu,
                exam.Other_Rickets_HaoShiGou, exam.Other_Rickets_YiJingDuoHan, exam.Other_Rickets_XO, exam.Other_InfantileParalysis,
                exam.Other_Ascarid, exam.Other_Skins, exam.Other_Deformity, exam.Other_Psychosis, exam.Other_Hernia,
                exam.Other_Others, exam.Memo));
            // The insert is run through ExecuteDatatable and whatever it returns is discarded.
            SQLHelper.ExecuteDatatable(ExeString);
        }

        /// <summary>
        /// 体检信息更新
        /// </summary>
        /// <param name="exam"></param>
        public static void UpdatePhysicalExaminationInfo(PhysicalExamination exam)
        {
            // Sets the same 47 columns in the same order as the insert, StudentSysNO included, and
            // adds SysNO as {47} in the WHERE clause, so only the row with that key changes.
            string ExeString = @"
                           UPDATE [VELLENOInfo].[dbo].[PhysicalExamination]
                           SET [RecordName] = '{0}'
                              ,[RecordTime] = '{1}'
                              ,[StudentSysNO] = '{2}'
                              ,[Basic_Height] = '{3}'
                              ,[Basic_Weight] = '{4}'
                              ,[Head_Eye_LeftEyeSight] = '{5}'
                              ,[Head_Eye_RightEyeSight] = '{6}'
                              ,[Head_Eye_Trachoma] = '{7}'
                              ,[Head_Eye_Conjunctivitis] = '{8}'
                              ,[Head_Ear_LeftEar] = '{9}'
                              ,[Head_Ear_RightEar] = '{10}'
                              ,[Head_Tooth_QTY] = '{11}'
                              ,[Head_Tooth_Caries] = '{12}'
                              ,[Head_Tooth_Periodontal] = '{13}'
                              ,[Surgery_HeadCircumference] = '{14}'
                              ,[Surgery_ChestCircumference] = '{15}'
                              ,[Surgery_Limbs] = '{16}'
                              ,[Surgery_Spine] = '{17}'
                              ,[Surgery_Skin] = '{18}'
                              ,[Surgery_Lymphaden] = '{19}'
                              ,[Medicine_LeftTonsil] = '{20}'
                              ,[Medicine_RightTonsil] = '{21}'
                              ,[Medicine_BloodPressure] = '{22}'
                              ,[Medicine_BloodTypeSysNO] = '{23}'
                              ,[Medicine_BloodTypeName] = '{24}'
                              ,[Medicine_Hemoglobin] = '{25}'
                              ,[Medicine_Heart] = '{26}'
                              ,[Medicine_Liver] = '{27}'
                              ,[Medicine_Spleen] = '{28}'
                              ,[Medicine_Lung] = '{29}'
                              ,[Other_Rickets_ChongMen] = '{30}'
                              ,[Other_Rickets_FangTou] = '{31}'
                              ,[Other_Rickets_PingPongTou] = '{32}'
                              ,[Other_Rickets_ZhenTu] = '{33}'
                              ,[Other_Rickets_JiXiong] = '{34}'
                              ,[Other_Rickets_LeChuanZhu] = '{35}'
                              ,[Other_Rickets_HaoShiGou] = '{36}'
                              ,[Other_Rickets_YiJingDuoHan] = '{37}'
                              ,[Other_Rickets_XO] = '{38}'
                              ,[Other_InfantileParalysis] = '{39}'
                              ,[Other_Ascarid] = '{40}'
                              ,[Other_Skins] = '{41}'
                              ,[Other_Deformity] = '{42}'
                              ,[Other_Psychosis] = '{43}'
                              ,[Other_Hernia] = '{44}'
                              ,[Other_Others] = '{45}'
                              ,[Memo] = '{46}'
                         WHERE SysNO = '{47}'
                            ";
            // The argument order must stay in step with the SET list; SysNO comes last so it lands
            // in placeholder {47}.
            ExeString = string.Format(ExeString, EscapeArgs(exam.RecordName, exam.RecordTime, exam.StudentSysNO,
                exam.Basic_Height, exam.Basic_Weight, exam.Head_Eye_LeftEyeSight, exam.Head_Eye_RightEyeSight,
                exam.Head_Eye_Trachoma, exam.Head_Eye_Conjunctivitis, exam.Head_Ear_LeftEar, exam.Head_Ear_RightEar,
                exam.Head_Tooth_QTY, exam.Head_Tooth_Caries, exam.Head_Tooth_Periodontal, exam.Surgery_HeadCircumference,
                exam.Surgery_ChestCircumference, exam.Surgery_Limbs, exam.Surgery_Spine, exam.Surgery_Skin,
                exam.Surgery_Lymphaden, exam.Medicine_LeftTonsil, exam.Medicine_RightTonsil, exam.Medicine_BloodPressure,
                exam.Medicine_BloodTypeSysNO, exam.Medicine_BloodTypeName, exam.Medicine_Hemoglobin, exam.Medicine_Heart,
                exam.Medicine_Liver, exam.Medicine_Spleen, exam.Medicine_Lung, exam.Other_Rickets_ChongMen, exam.Other_Rickets_FangTou,
                exam.Other_Rickets_PingPongTou, exam.Other_Rickets_ZhenTu, exam.Other_Rickets_JiXiong, exam.Other_Rickets_LeChuanZhu,
                exam.Other_Rickets_HaoShiGou, exam.Other_Rickets_YiJingDuoHan, exam.Other_Rickets_XO, exam.Other_InfantileParalysis,
                exam.Other_Ascarid, exam.Other_Skins, exam.Other_Deformity, exam.Other_Psychosis, exam.Other_Hernia,
                exam.Other_Others, exam.Memo, exam.SysNO));
            // An unmatched SysNO makes the UPDATE affect zero rows rather than fail at the SQL
            // level.
            SQLHelper.ExecuteNonQuery(ExeString);
        }

        /// <summary>
        /// 体检记录删除
        /// </summary>
        /// <param name="RecordSysNO"></param>
        public static void DeletePhysicalExaminationInfo(string RecordSysNO)
        {
            string ExeString = @"
                            DELETE FROM VELLENOInfo.dbo.PhysicalExamination
                            WHERE SysNO = '{0}'
                            ";
            // A key such as a'b becomes a''b and stays inside the quoted literal; a null key
            // becomes an empty literal.
            ExeString = string.Format(ExeString, EscapeValue(RecordSysNO));
            SQLHelper.ExecuteNonQuery(ExeString);
        }

        /// <summary>
        /// 获取体检学生列表
        /// </summary>
        /// <param name="htParams"></param>
        /// <returns></returns>
        public static DataTable GetStudentList(Hashtable htParams)
        {
            // Joins students to their class and left-joins them to their examinations. Because no
            // examination column is selected, DISTINCT collapses a student with several
            // examinations into one row, and students with no examination still appear when no
            // examination filter is given.
            StringBuilder ExeString = new StringBuilder(@"
                            SELECT DISTINCT   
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
							CASE a.Gender 
                             WHEN 1 THEN '男'
                             ELSE '女'
                             END AS Gender,
                            a.Address
                            FROM
                            VELLENOInfo.dbo.StudentInfo a WITH(NOLOCK)
                            JOIN VELLENOInfo.dbo.ClassInfo b WITH(NOLOCK)
                            ON a.ClassSysNO = b.SysNO
							LEFT JOIN VELLENOInfo.dbo.PhysicalExamination c WITH(NOLOCK)
							ON a.SysNO = c.StudentSysNO
							WHERE 1 = 1
                            ");

            // Only the keys Name, RecordName, StartTime and EndTime add conditions, each ANDed
            // onto the always-true WHERE 1 = 1, and any other key is ignored. A filter on
            // c.RecordName or c.RecordTime drops students with no examination, because those
            // columns are NULL for them.
            foreach (string key in htParams.Keys)
            {
                if (key == "Name")
                {
                    // Matches the trimmed text anywhere in DisplayName through LIKE '%...%'; a %
                    // or _ in the text still acts as a LIKE wildcard.
                    ExeString.Append(" AND a.DisplayName like '%" + EscapeValue(htParams[key].ToString().Trim()) + "%'");
                }
                if(key == "RecordName")
                {
                    ExeString.Append(" AND c.RecordName like '%" + EscapeValue(htParams[key].ToString().Trim()) + "%'");
                }
                if (key == "StartTime")
                {
                    // StartTime is an inclusive lower bound and EndTime an exclusive upper bound,
                    // so adjacent ranges never share a record.
                    ExeString.Append(" AND c.RecordTime >= '" + EscapeValue(htParams["StartTime"].ToString().Trim()) + "'");
                }
                if (key == "EndTime")
                {
                    ExeString.Append(" AND c.RecordTime < '" + EscapeValue(htParams["EndTime"].ToString().Trim()) + "'");
                }
            }
            // Ordering by the student's SysNO gives a stable row order whichever filters were
            // applied.
            ExeString.Append(" ORDER BY a.SysNO");

            // The query returns Age as an empty string; the table is then passed to
            // CommonBiz.SetStudentAge before it is returned.
            DataTable dt = SQLHelper.ExecuteDatatable(ExeString.ToString());
            CommonBiz.SetStudentAge(dt);
            return dt;
        }

        /// <summary>
        /// 获取体检记录
        /// </summary>
        /// <param name="htParams"></param>
        /// <returns></returns>
        public static DataTable GetPhysicalExaminationList(Hashtable htParams)
        {
            // Returns examination rows joined to StudentInfo so they can be filtered by the
            // student's DisplayName. RecordTime is converted with style 120 and cut to 10
            // characters, which leaves only the yyyy-mm-dd part.
            StringBuilder ExeString = new StringBuilder(@"
                           SELECT  a.[SysNO]
                                  ,a.[RecordName]
                                  ,CONVERT(VARCHAR(10),a.RecordTime,120) AS RecordTime
                                  ,a.[StudentSysNO]
                                  ,a.[Basic_Height]
                                  ,a.[Basic_Weight]
                                  ,a.[Head_Eye_LeftEyeSight]
                                  ,a.[Head_Eye_RightEyeSight]
                                  ,a.[Head_Eye_Trachoma]
                                  ,a.[Head_Eye_Conjunctivitis]
                                  ,a.[Head_Ear_LeftEar]
                                  ,a.[Head_Ear_RightEar]
                                  ,a.[Head_Tooth_QTY]
                                  ,a.[Head_Tooth_Caries]
                                  ,a.[Head_Tooth_Periodontal]
                                  ,a.[Surgery_HeadCircumference]
                                  ,a.[Surgery_ChestCircumference]
                                  ,a.[Surgery_Limbs]
                                  ,a.[Surgery_Spine]
                                  ,a.[Surgery_Skin]
                                  ,a.[Surgery_Lymphaden]
                                  ,a.[Medicine_LeftTonsil]
                                  ,a.[Medicine_RightTonsil]
                                  ,a.[Medicine_BloodPressure]
                                  ,a.[Medicine_BloodTypeSysNO]
                                  ,a.[Medicine_BloodTypeName]
                                  ,a.[Medicine_Hemoglobin]
                                  ,a.[Medicine_Heart]
                                  ,a.[Medicine_Liver]
                                  ,a.[Medicine_Spleen]
                                  ,a.[Medicine_Lung]
                                  ,a.[Other_Rickets_ChongMen]
                                  ,a.[Other_Rickets_FangTou]
                                  ,a.[Other_Rickets_PingPongTou]
                                  ,a.[Other_Rickets_ZhenTu]
                                  ,a.[Other_Rickets_JiXiong]
                                  ,a.[Other_Rickets_LeChuanZhu]
                                  ,a.[Other_Rickets_HaoShiGou]
                                  ,a.[Other_Rickets_YiJingDuoHan]
                                  ,a.[Other_Rickets_XO]
                                  ,a.[Other_InfantileParalysis]
                                  ,a.[Other_Ascarid]
                                  ,a.[Other_Skins]
                                  ,a.[Other_Deformity]
                                  ,a.[Other_Psychosis]
                                  ,a.[Other_Hernia]
                                  ,a.[Other_Others]
                                  ,a.[Memo]
                              FROM [VELLENOInfo].[dbo].[PhysicalExamination] a WITH(NOLOCK)
							  JOIN VELLENOInfo.dbo.StudentInfo b WITH(NOLOCK)
							  ON a.StudentSysNO = b.SysNO
							  WHERE 1 = 1
                            ");
            // Uses the same filter keys as GetStudentList plus StudentSysNO for an exact match. An
            // empty Hashtable returns every examination whose StudentSysNO has a matching
            // StudentInfo row, because the JOIN is an inner join.
            foreach (string key in htParams.Keys)
            {
                if (key == "Name")
                {
                    ExeString.Append(" AND b.DisplayName like '%" + EscapeValue(htParams[key].ToString().Trim()) + "%'");
                }
                if (key == "RecordName")
                {
                    ExeString.Append(" AND a.RecordName like '%" + EscapeValue(htParams[key].ToString().Trim()) + "%'");
                }
                if (key == "StartTime")
                {
                    // Same bounds as in GetStudentList: StartTime is inclusive and EndTime
                    // exclusive.
                    ExeString.Append(" AND a.RecordTime >= '" + EscapeValue(htParams["StartTime"].ToString().Trim()) + "'");
                }
                if (key == "EndTime")
                {
                    ExeString.Append(" AND a.RecordTime < '" + EscapeValue(htParams["EndTime"].ToString().Trim()) + "'");
                }
                if (key == "StudentSysNO")
                {
                    ExeString.Append(" AND a.StudentSysNO = '" + EscapeValue(htParams[key].ToString().Trim()) + "'");
                }
            }
            // Ordering by the examination's SysNO keeps the rows in a stable order.
            ExeString.Append(" ORDER BY a.SysNO");
            return SQLHelper.ExecuteDatatable(ExeString.ToString());
        }

        /// <summary>
        /// 获取汇总统计信息
        /// </summary>
        /// <param name="StudentSysNO"></param>
        /// <returns></returns>
        public static PhysicalExamination GetStatisticsSingle(string StudentSysNO)
        {
            // Rows arrive newest first, and each property takes the first non-empty value down
            // that list, so the summary can mix fields from different examinations. For example,
            // Basic_Height values "", "112" and "105" from newest to oldest give "112". RecordName
            // is fixed and RecordTime left empty because the summary is not one dated record; with
            // no examinations every field is empty.
            DataTable dt = GetStatisticsSingleList(StudentSysNO);
            return new PhysicalExamination
            {
                SysNO = GetRecentColumn(dt, "SysNO"),
                RecordName = "汇总统计",
                RecordTime = string.Empty,
                StudentSysNO = GetRecentColumn(dt, "StudentSysNO"),
                Basic_Height = GetRecentColumn(dt, "Basic_Height"),
                Basic_Weight = GetRecentColumn(dt, "Basic_Weight"),
                Head_Eye_LeftEyeSight = GetRecentColumn(dt, "Head_Eye_LeftEyeSight"),
                Head_Eye_RightEyeSight = GetRecentColumn(dt, "Head_Eye_RightEyeSight"),
                Head_Eye_Trachoma = GetRecentColumn(dt, "Head_Eye_Trachoma"),
                Head_Eye_Conjunctivitis = GetRecentColumn(dt, "Head_Eye_Conjunctivitis"),
                Head_Ear_LeftEar = GetRecentColumn(dt, "Head_Ear_LeftEar"),
                Head_Ear_RightEar = GetRecentColumn(dt, "Head_Ear_RightEar"),
                Head_Tooth_QTY = GetRecentColumn(dt, "Head_Tooth_QTY"),
                Head_Tooth_Caries = GetRecentColumn(dt, "Head_Tooth_Caries"),
                Head_Tooth_Periodontal = GetRecentColumn(dt, "Head_Tooth_Periodontal"),
                Surgery_HeadCircumference = GetRecentColumn(dt, "Surgery_HeadCircumference"),
                Surgery_ChestCircumference = GetRecentColumn(dt, "Surgery_ChestCircumference"),
                Surgery_Limbs = GetRecentColumn(dt, "Surgery_Limbs"),
                Surgery_Spine = GetRecentColumn(dt, "Surgery_Spine"),
                Surgery_Skin = GetRecentColumn(dt, "Surgery_Skin"),
                Surgery_Lymphaden = GetRecentColumn(dt, "Surgery_Lymphaden"),
                Medicine_LeftTonsil = GetRecentColumn(dt, "Medicine_LeftTonsil"),
                Medicine_RightTonsil = GetRecentColumn(dt, "Medicine_RightTonsil"),
                Medicine_BloodPressure = GetRecentColumn(dt, "Medicine_BloodPressure"),
                Medicine_BloodTypeSysNO = GetRecentColumn(dt, "Medicine_BloodTypeSysNO"),
                Medicine_BloodTypeName = GetRecentColumn(dt, "Medicine_BloodTypeName"),
                Medicine_Hemoglobin = GetRecentColumn(dt, "Medicine_Hemoglobin"),
                Medicine_Heart = GetRecentColumn(dt, "Medicine_Heart"),
                Medicine_Liver = GetRecentColumn(dt, "Medicine_Liver"),
                Medicine_Spleen = GetRecentColumn(dt, "Medicine_Spleen"),
                Medicine_Lung = GetRecentColumn(dt, "Medicine_Lung"),
                Other_Rickets_ChongMen = GetRecentColumn(dt, "Other_Rickets_ChongMen"),
                Other_Rickets_FangTou = GetRecentColumn(dt, "Other_Rickets_FangTou"),
                Other_Rickets_PingPongTou = GetRecentColumn(dt, "Other_Rickets_PingPongTou"),
                Other_Rickets_ZhenTu = GetRecentColumn(dt, "Other_Rickets_ZhenTu"),
                Other_Rickets_JiXiong = GetRecentColumn(dt, "Other_Rickets_JiXiong"),
                Other_Rickets_LeChuanZhu = GetRecentColumn(dt, "Other_Rickets_LeChuanZhu"),
                Other_Rickets_HaoShiGou = GetRecentColumn(dt, "Other_Rickets_HaoShiGou"),
                Other_Rickets_YiJingDuoHan = GetRecentColumn(dt, "Other_Rickets_YiJingDuoHan"),
                Other_Rickets_XO = GetRecentColumn(dt, "Other_Rickets_XO"),
                Other_InfantileParalysis = GetRecentColumn(dt, "Other_InfantileParalysis"),
                Other_Ascarid = GetRecentColumn(dt, "Other_Ascarid"),
                Other_Skins = GetRecentColumn(dt, "Other_Skins"),
                Other_Deformity = GetRecentColumn(dt, "Other_Deformity"),
                Other_Psychosis = GetRecentColumn(dt, "Other_Psychosis"),
                Other_Hernia = GetRecentColumn(dt, "Other_Hernia"),
                Other_Others = GetRecentColumn(dt, "Other_Others"),
                Memo = GetRecentColumn(dt, "Memo")
            };
        }

        /// <summary>
        /// Loads every examination of one student with the newest RecordTime first; GetRecentColumn
        /// depends on this order to pick the latest non-empty value, and rows with equal RecordTime
        /// come back in no fixed order.
        /// </summary>
        private static DataTable GetStatisticsSingleList(string StudentSysNO)
        {
            string ExeString = @"
                            SELECT a.[SysNO]
                                  ,a.[RecordName]
                                  ,a.[RecordTime]
                                  ,a.[StudentSysNO]
                                  ,a.[Basic_Height]
                                  ,a.[Basic_Weight]
                                  ,a.[Head_Eye_LeftEyeSight]
                                  ,a.[Head_Eye_RightEyeSight]
                                  ,a.[Head_Eye_Trachoma]
                                  ,a.[Head_Eye_Conjunctivitis]
                                  ,a.[Head_Ear_LeftEar]
                                  ,a.[Head_Ear_RightEar]
                                  ,a.[Head_Tooth_QTY]
                                  ,a.[Head_Tooth_Caries]
                                  ,a.[Head_Tooth_Periodontal]
                                  ,a.[Surgery_HeadCircumference]
                                  ,a.[Surgery_ChestCircumference]
                                  ,a.[Surgery_Limbs]
                                  ,a.[Surgery_Spine]
                                  ,a.[Surgery_Skin]
                                  ,a.[Surgery_Lymphaden]
                                  ,a.[Medicine_LeftTonsil]
                                  ,a.[Medicine_RightTonsil]
                                  ,a.[Medicine_BloodPressure]
                                  ,a.[Medicine_BloodTypeSysNO]
                                  ,a.[Medicine_BloodTypeName]
                                  ,a.[Medicine_Hemoglobin]
                                  ,a.[Medicine_Heart]
                                  ,a.[Medicine_Liver]
                                  ,a.[Medicine_Spleen]
                                  ,a.[Medicine_Lung]
                                  ,a.[Other_Rickets_ChongMen]
                                  ,a.[Other_Rickets_FangTou]
                                  ,a.[Other_Rickets_PingPongTou]
                                  ,a.[Other_Rickets_ZhenTu]
                                  ,a.[Other_Rickets_JiXiong]
                                  ,a.[Other_Rickets_LeChuanZhu]
                                  ,a.[Other_Rickets_HaoShiGou]
                                  ,a.[Other_Rickets_YiJingDuoHan]
                                  ,a.[Other_Rickets_XO]
                                  ,a.[Other_InfantileParalysis]
                                  ,a.[Other_Ascarid]
                                  ,a.[Other_Skins]
                                  ,a.[Other_Deformity]
                                  ,a.[Other_Psychosis]
                                  ,a.[Other_Hernia]
                                  ,a.[Other_Others]
                                  ,a.[Memo]
                            FROM VELLENOInfo.dbo.PhysicalExamination a WITH(NOLOCK)
                            WHERE StudentSysNO = '{0}'
                            ORDER BY RecordTime DESC
                            ";
            // The student key is escaped before it goes into the quoted WHERE value.
            ExeString = string.Format(ExeString, EscapeValue(StudentSysNO));
            return SQLHelper.ExecuteDatatable(ExeString);
        }

        /// <summary>
        /// Walks the rows in their current order and stops at the first value that is non-empty
        /// after trimming. A database NULL is DBNull, whose string form is empty, so it is skipped
        /// too. No rows, or all-empty values, give an empty result, and a ColumnName missing from
        /// dt makes the indexer throw.
        /// </summary>
        private static string GetRecentColumn(DataTable dt, string ColumnName)
        {
            string result = string.Empty;
            foreach (DataRow dr in dt.Rows)
            {
                result = dr[ColumnName].ToString().Trim();
                if (result != string.Empty)
                {
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Escapes each argument at the same index, so the returned array stays lined up with the
        /// format placeholders.
        /// </summary>
        private static object[] EscapeArgs(params object[] args)
        {
            object[] result = new object[args.Length];
            for (int i = 0; i < args.Length; i++)
            {
                result[i] = EscapeValue(args[i]);
            }
            return result;
        }

        /// <summary>
        /// Turns any value into its string form and doubles each single quote so it can sit inside
        /// a '...' literal: a'b becomes a''b. Null becomes an empty string.
        /// </summary>
        private static string EscapeValue(object value)
        {
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }
    }
}
