/*
 * Maintains relatives and their links to students in the RelativeInfo and RelationShip tables,
 * building SQL text in which every caller value passes through SqlText before it is quoted. Two
 * list queries split relatives by whether they are linked to a student.
 * GetRelativeInfoList_WithChild takes optional filters that include a linked/unlinked switch, and
 * GetRelativeInfoList_NORelationship returns only relatives with no link to an existing student.
 * CheckDisplayNameExist checks a display name for duplicates, GetRelativeInfoSingle loads one
 * record with its raw values, and InsertRelativeInfo returns the new key. DeleteRelativeInfo
 * removes a relative and its links in one batch.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Collections;
using System.Data.SqlClient;

using VELLENO.Interfaces;
using VELLENO.Interfaces.Persistence;
using System.Data.OleDb;

namespace VELLENO.ClientBiz.Files
{
    /// <summary>
    /// 亲友管理
    /// </summary>
    public class RelativeManager
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(object value)
        {
            // Null becomes an empty string; otherwise each ' is doubled so the value stays inside
            // its quoted literal. LIKE wildcards such as % and _ are left unchanged, so they still
            // act as wildcards in the LIKE filters below.
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }

        #region 枚举、GET

        /// <summary>
        /// 获取亲友关系信息
        /// </summary>
        /// <returns></returns>
        public static DataTable GetRelationshipEnumInfo()
        {
            // Returns every relationship type with its key and name, with no filter and no ORDER
            // BY.
            string strSqlGet = @"
                            SELECT SysNO,EnumName 
                            FROM VELLENOInfo.dbo.RelationShipEnum WITH(NOLOCK)
                            ";

            return SQLHelper.ExecuteDatatable(strSqlGet);
        }

        /// <summary>
        /// 检查亲友昵称(DisplayName)是否在亲友数据中存在
        /// </summary>
        /// <param name="RelativeSysNO">为Edit时传入,为Add时传入string.Empty</param>
        /// <returns>Exist需要提示昵称重复</returns>
        public static bool CheckDisplayNameExist(string DisplayName, string RelativeSysNO)
        {
            // A blank or whitespace-only name counts as existing, so the caller gets the same
            // answer as for a duplicate. A null DisplayName throws at Trim.
            if (DisplayName.Trim() == string.Empty)
            {
                return true;
            }

            #region Sql

            // IF EXISTS always yields exactly one row holding 1 or 0. SysNO <> '{1}' leaves out
            // the relative being edited, so saving it with its current name is not reported as a
            // duplicate.
            string strSqlGet = @"
                            IF EXISTS(
                            SELECT 1
                            FROM VELLENOInfo.dbo.RelativeInfo WITH(NOLOCK)
                            WHERE DisplayName = '{0}'
                            AND SysNO <> '{1}'
                            )
                            SELECT 1
                            ELSE
                            SELECT 0
                            ";

            strSqlGet = string.Format(strSqlGet, SqlText(DisplayName), SqlText(RelativeSysNO));

            #endregion

            // Reads that single cell, and only the text "1" maps to true.
            string Return = SQLHelper.ExecuteDatatable(strSqlGet).Rows[0][0].ToString().Trim();

            if (Return == "1")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 带出亲友信息（有学员对应关系的亲友）
        /// </summary>
        /// <param name="htParamet">
        /// 姓名：Name
        /// 性别：Gender
        /// 电话：MobilePhone
        /// 关系类型：RelationShipSysNO
        /// 班级：ClassSysNO
        /// 是否已经关联：HasRelationship
        /// </param>
        /// <returns></returns>
        public static DataTable GetRelativeInfoList_WithChild(Hashtable htParams)
        {
            // The LEFT JOINs to RelationShip and StudentInfo serve only the ClassSysNO and
            // HasRelationship filters. They repeat a relative once per linked student, and
            // DISTINCT folds those copies back together because every selected column belongs to
            // the relative. StudentName comes from a correlated FOR XML PATH subquery that wraps
            // each "name " in <row> tags, which the two REPLACE calls strip, so students X and Y
            // give "X Y ". Gender 1 shows as 男, and any other value, including NULL, shows as 女.
            StringBuilder sbSqlGet = new StringBuilder(@"
                            SELECT DISTINCT
                            a.SysNO,
							a.Name,
                            a.DisplayName,                            
                            CASE a.Gender
                            WHEN 1 THEN '男'
                            ELSE '女' END
                            AS Gender,
							a.Nationality,
                            c.EnumName AS RelationshipName,
                            a.MobilePhone,
							a.Telephone,
                            a.Company,
                            a.Memo,
							a.SMValid,
                            REPLACE(REPLACE((SELECT bb.Name+' ' FROM VELLENOInfo.dbo.StudentInfo bb WITH(NOLOCK)
                            JOIN VELLENOInfo.dbo.RelationShip cc WITH(NOLOCK) 
                            ON cc.StudentSysNO = bb.SysNO
                            WHERE cc.RelativeSysNO = a.SysNO
                            FOR XML PATH
                            ),'<row>',''),'</row>','') AS StudentName  
                            FROM VELLENOInfo.dbo.RelativeInfo a WITH(NOLOCK)		               
                            LEFT JOIN VELLENOInfo.dbo.RelationShip rs WITH(NOLOCK) 
                              ON rs.RelativeSysNO = a.SysNO
                            LEFT JOIN VELLENOInfo.dbo.StudentInfo si WITH(NOLOCK)
                              ON rs.StudentSysNO = si.SysNO
							LEFT JOIN VELLENOInfo.dbo.RelationshipEnum c WITH(NOLOCK)
							  ON a.RelationshipSysNO = c.SysNO                            
                            WHERE 1 = 1                       
                            ");

            // Each recognised key adds one AND condition, and other keys are ignored. Name and
            // MobilePhone match anywhere in the stored value through LIKE '%…%'.
            foreach (string key in htParams.Keys)
            {
                if (key == "Name")
                {
                    sbSqlGet.Append(" AND a.Name like '%" + SqlText(htParams[key].ToString().Trim()) + "%'");
                }
                if (key == "Gender")
                {
                    sbSqlGet.Append(" AND a.Gender = '" + SqlText(htParams[key].ToString().Trim()) + "'");
                }
                if (key == "MobilePhone")
                {
                    sbSqlGet.Append(" AND a.MobilePhone like '%" + SqlText(htParams[key].ToString().Trim()) + "%'");
                }
                if (key == "RelationShipSysNO")
                {
                    sbSqlGet.Append(" AND a.RelationShipSysNO = '" + SqlText(htParams[key].ToString().Trim()) + "'");
                }
                if (key == "ClassSysNO")
                {
                    // si is a linked student, so a relative is kept if any one of its linked
                    // students is in that class.
                    sbSqlGet.Append(" AND si.ClassSysNO = '" + SqlText(htParams[key].ToString().Trim()) + "'");
                }
                if (key == "HasRelationship")
                {
                    // Exactly "1" keeps relatives with at least one RelationShip row; any other
                    // value keeps only relatives with none.
                    if (htParams[key].ToString() == "1")
                    {
                        sbSqlGet.Append(" AND rs.SysNO IS NOT NULL");
                    }
                    else
                    {
                        sbSqlGet.Append(" AND rs.SysNO IS NULL");
                    }
                }
            }

            return SQLHelper.ExecuteDatatable(sbSqlGet.ToString());
        }

        /// <summary>
        /// 带出亲友信息（无学员对应关系的亲友）
        /// </summary>
        public static DataTable GetRelativeInfoList_NORelationship(Hashtable htParams)
        {
            // The NOT IN subquery inner-joins RelationShip to StudentInfo, so only links to
            // students that exist exclude a relative. A relative whose only links point at missing
            // students still appears. The column list matches the other list query except that
            // StudentName is left out.
            StringBuilder sbSqlGet = new StringBuilder(@"
                            SELECT DISTINCT
                            a.SysNO,
							a.Name,
                            a.DisplayName,                            
                            CASE a.Gender
                            WHEN 1 THEN '男'
                            ELSE '女' END
                            AS Gender,
							a.Nationality,
                            c.EnumName AS RelationshipName,
                            a.MobilePhone,
							a.Telephone,
                            a.Company,
                            a.Memo,
							a.SMValid                            
                            FROM VELLENOInfo.dbo.RelativeInfo a WITH(NOLOCK)
							LEFT JOIN VELLENOInfo.dbo.RelationshipEnum c WITH(NOLOCK)
							  ON a.RelationshipSysNO = c.SysNO                            
                            WHERE a.SysNO NOT IN (
							SELECT aa.SysNO FROM
							VELLENOInfo.dbo.RelativeInfo aa WITH(NOLOCK)		               
                            JOIN VELLENOInfo.dbo.RelationShip bb WITH(NOLOCK) 
                              ON bb.RelativeSysNO = aa.SysNO
                            JOIN VELLENOInfo.dbo.StudentInfo cc WITH(NOLOCK)
                              ON bb.StudentSysNO = cc.SysNO
                            )
                            ");

            // Only Name and MobilePhone are used here, and their conditions are appended with AND
            // after the NOT IN clause.
            foreach (string key in htParams.Keys)
            {
                if (key == "Name")
                {
                    sbSqlGet.Append(" AND a.Name like '%" + SqlText(htParams[key].ToString().Trim()) + "%'");
                }
                if (key == "MobilePhone")
                {
                    sbSqlGet.Append(" AND a.MobilePhone like '%" + SqlText(htParams[key].ToString().Trim()) + "%'");
                }
            }

            return SQLHelper.ExecuteDatatable(sbSqlGet.ToString());
        }

        /// <summary>
        /// 带出亲友的具体信息
        /// </summary>
        public static DataTable GetRelativeInfoSingle(string RelativeSysNO)
        {
            // Unlike the list queries, this returns Gender and RelationShipSysNO as stored values,
            // next to the relationship's display name, and it includes Picture. A key that matches
            // nothing gives an empty table.
            string strSqlGet = @"
                            SELECT a.SysNO,
                                   a.Name,
                                   a.DisplayName,
                                   a.Gender,
									a.Nationality,
                                   a.RelationShipSysNO,
									b.EnumName AS RelationshipName,
                                   a.MobilePhone,
                                   a.TelePhone,
                                   a.Company,
                                   a.Picture,
                                   a.Memo,
                                   a.SMValid
                            FROM   VELLENOInfo.dbo.RelativeInfo a WITH(NOLOCK)
							LEFT JOIN VELLENOInfo.dbo.RelationshipEnum b WITH(NOLOCK)
							ON	   a.RelationshipSysNO = b.SysNO                                  
                            WHERE  a.SysNO = '{0}'      
                            ";

            strSqlGet = string.Format(strSqlGet, SqlText(RelativeSysNO));

            return SQLHelper.ExecuteDatatable(strSqlGet);
        }

        #endregion

        #region 增删改

        /// <summary>
        /// 亲友信息的增加
        /// </summary>
        /// <param name="relative"></param>
        /// <returns>新亲友编号</returns>
        public static string InsertRelativeInfo(Relative relative)
        {
            // The INSERT and SELECT SCOPE_IDENTITY() run as one batch. The identity read is
            // therefore the one this insert created in the same scope, not one from a trigger or
            // another session.
            string strSqlInsert = @"
                            INSERT INTO VELLENOInfo.dbo.RelativeInfo
                            (Name,DisplayName,Gender,Nationality,RelationShipSysNO,MobilePhone,TelePhone,Company,Picture,Memo,SMValid)
                            VALUES(
                            '{0}',--Name
                            '{1}',--DisplayName
                            '{2}',--Gender
							'{3}',--Nationality
                            '{4}',--RelationShipSysNO
                            '{5}',--MobilePhone
                            '{6}',--TelePhone
                            '{7}',--Company
                            '{8}',--Picture
                            '{9}',--Memo
                            '{10}'--SMValid
                            )

                            SELECT SCOPE_IDENTITY()  
                            ";

            // The argument order must follow placeholders {0} to {10}, as marked in the SQL, and a
            // null property is stored as an empty string.
            strSqlInsert = string.Format(strSqlInsert,
                SqlText(relative.Name),
                SqlText(relative.DisplayName),
                SqlText(relative.Gender),
                SqlText(relative.Nationality),
                SqlText(relative.RelationShipSysNO),
                SqlText(relative.MobilePhone),
                SqlText(relative.TelePhone),
                SqlText(relative.Company),
                SqlText(relative.Picture),
                SqlText(relative.Memo),
                SqlText(relative.SMValid)
                );

            // The batch's only result set is the SELECT, so row 0, column 0 holds the new SysNO,
            // which is returned as text.
            return SQLHelper.ExecuteDatatable(strSqlInsert).Rows[0][0].ToString();
        }

        /// <summary>
        /// 亲友信息的修改
        /// </summary>
        /// <param name="relative"></param>
        public static void UpdateRelativeInfo(Relative relative)
        {
            // Every column, Picture included, is overwritten from the object, so a property left
            // null is stored as an empty string. {11}, the SysNO, picks the row.
            string strSqlUpdate = @"
                            UPDATE VELLENOInfo.dbo.RelativeInfo
                            SET
                            Name = '{0}',
                            DisplayName = '{1}',
                            Gender = '{2}',
							Nationality = '{3}',
                            RelationShipSysNO = '{4}',
                            MobilePhone = '{5}',
                            TelePhone = '{6}',
                            Company = '{7}',
                            Picture = '{8}',
                            Memo = '{9}',                            
                            SMValid = '{10}'
                            WHERE SysNO = '{11}'
                            ";

            strSqlUpdate = string.Format(strSqlUpdate,
                SqlText(relative.Name),
                SqlText(relative.DisplayName),
                SqlText(relative.Gender),
                SqlText(relative.Nationality),
                SqlText(relative.RelationShipSysNO),
                SqlText(relative.MobilePhone),
                SqlText(relative.TelePhone),
                SqlText(relative.Company),
                SqlText(relative.Picture),
                SqlText(relative.Memo),
                SqlText(relative.SMValid),
                SqlText(relative.SysNO)
                );

            SQLHelper.ExecuteNonQuery(strSqlUpdate);
        }

        /// <summary>
        /// 亲友信息的删除
        /// </summary>
        public static void DeleteRelativeInfo(string SysNO)
        {
            // Both statements use the same {0}, so the relative's row and every RelationShip link
            // that points at it are deleted in one batch.
            string strSqlDelete = @"
                            DELETE FROM VELLENOInfo.dbo.RelativeInfo
                            WHERE SysNO = '{0}'

                            DELETE FROM VELLENOInfo.dbo.RelationShip
                            WHERE       RelativeSysNO = '{0}'
                            ";

            strSqlDelete = string.Format(strSqlDelete, SqlText(SysNO));

            SQLHelper.ExecuteNonQuery(strSqlDelete);
        }

        #endregion
    }
}
