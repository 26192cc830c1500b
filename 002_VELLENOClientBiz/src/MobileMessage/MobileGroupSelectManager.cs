/*
 * Builds SQL Server query text for SMS recipient groups and runs it through SQLHelper. There are
 * three kinds of group: departments (type 3) and classes (type 2) are fixed groups built from
 * employee and student-relative tables, and custom groups (type 5) live in MobileGroupMaster with
 * members in MobileGroupItem. The read methods list groups with their members' names and phones
 * packed into one string, or return one group's members as rows. The write methods create, rename,
 * extend, prune and delete custom groups. Every text value is passed through EscapeSql before it
 * is put into a quoted SQL literal.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Data;
using VELLENO.Interfaces.Persistence;

namespace VELLENO.ClientBiz.MobileMessage
{
    /// <summary>
    /// 查询手机短信分组
    /// </summary>
    public class MobileGroupSelectManager
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(object value)
        {
            // A null value gives an empty string. Otherwise the value's ToString result has each
            // single quote doubled, so a name such as O'Neil becomes O''Neil and stays inside the
            // surrounding '...' literal.
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// 查询手机分组信息
        /// </summary>
        /// <param name="htParams"></param>
        /// <returns></returns>
        public static DataTable GetMobileGroupInfo(Hashtable htParams)
        {

            #region 设置部门查询条件
            // Lists department groups. The FOR XML PATH subquery emits each employee as a <row>
            // element, and the two REPLACE calls strip those tags. Two employees therefore come
            // out as one string such as "A(123) B(无) ", where 无 stands in for a blank phone.
            // GroupSysNO is fixed at 0 because these groups have no MobileGroupMaster row. The
            // trailing WHERE 1 = 1 lets filters be appended as plain " AND ..." clauses.
            StringBuilder sbSQLWorkGroupInfo = new StringBuilder(@"
                            SELECT  0 AS GroupSysNO,
                                    3 AS GroupType,
                                   '固定分组' AS GroupTypeName,
                                   a.EnumName AS GroupName,
                                     REPLACE(REPLACE((SELECT  bb.DisplayName + '(' + CASE LTRIM(bb.MobilePhone) WHEN '' then '无' ELSE bb.MobilePhone END + ') '  FROM VELLENOInfo.dbo.EmployeeInfo bb WITH(NOLOCK)
                                                        WHERE  a.SysNO = bb.WorkGroupSysNO                                                        
                                                        FOR XML PATH
                                                         ),'<row>',''),'</row>','') as MobilePhone
                                    FROM VELLENOInfo.dbo.EmployeeGroupEnum a WITH(NOLOCK)
                                    WHERE 1 = 1
                            ");
            // Each key is cast to string. A non-string key in htParams throws InvalidCastException
            // here. Keys other than the one tested are ignored.
            foreach (string s in htParams.Keys)
            {
                // Only WorkGroupName filters departments, and it is a substring match. The
                // GroupName key has no effect on this query.
                if (s == "WorkGroupName")
                {
                    sbSQLWorkGroupInfo.Append(" AND a.EnumName like '%" + EscapeSql(htParams[s].ToString().Trim()) + "%'");
                }
            }

            #endregion

            #region 设置班级查询条件
            // Lists class groups. Members are the relatives, linked through RelationShip, of
            // students in the class, and only relatives with SMValid = 1 are kept. DISTINCT
            // collapses a relative who is linked to several students of the same class into one
            // entry. The column list and order match the other two queries, which the UNION ALL
            // below depends on.
            StringBuilder sbSQLClassInfo = new StringBuilder(@"
                            SELECT  0 AS GroupSysNO,
                                    2 AS GroupType,
                                   '固定分组' AS GroupTypeName,
                                   a.ClassName AS GroupName,
                                     REPLACE(REPLACE((SELECT DISTINCT dd.DisplayName +'(' + CASE LTRIM(dd.MobilePhone) WHEN '' then '无' ELSE dd.MobilePhone END + ') ' FROM VELLENOInfo.dbo.StudentInfo bb WITH(NOLOCK)
                                                        JOIN VELLENOInfo.dbo.RelationShip cc WITH(NOLOCK)
                                                        ON cc.StudentSysNO = bb.SysNO
			                                            JOIN  VELLENOInfo.dbo.RelativeInfo dd WITH(NOLOCK)
				                                        ON cc.RelativeSysNO = dd.SysNO
                                                        WHERE bb.ClassSysNO = a.SysNO
                                                        AND dd.SMValid = 1
                                                        FOR XML PATH
                                                          ),'<row>',''),'</row>','') as MobilePhone
                                   FROM VELLENOInfo.dbo.ClassInfo a WITH(NOLOCK)
                                   WHERE 1 = 1
                            ");
            foreach (string s in htParams.Keys)
            {
                // The same GroupName key filters both class names and custom group names.
                if (s == "GroupName")
                {
                    sbSQLClassInfo.Append(" AND a.ClassName like '%" + EscapeSql(htParams[s].ToString().Trim()) + "%'");
                }
            }

            #endregion

            #region 设置自定义分组查询条件
            // Lists custom groups. Each member's text depends on UserType: 2 takes the name and
            // phone from RelativeInfo, 3 takes them from EmployeeInfo, and any other type shows
            // only the phone stored on the item, as "(123) ". The LEFT JOINs carry the UserType
            // test in their ON clauses, so each item matches at most the one table its type points
            // to.
            StringBuilder sbSQLMobileGroupInfo = new StringBuilder(@" 
                                    SELECT g.SysNO as GroupSysNO,
                                           5 AS GroupType,
                                           '自定义分组' AS GroupTypeName,
                                           g.GroupName ,
                                    REPLACE(REPLACE((SELECT CASE a.UserType 
                                           WHEN 2 THEN b.DisplayName + '(' + b.MobilePhone + ') '
                                           WHEN 3 THEN c.DisplayName + '(' + c.MobilePhone + ') '
                                           ELSE '(' + a.MobilePhone + ') '
                                           END
                                    FROM   VELLENOInfo.dbo.MobileGroupItem a WITH(NOLOCK)
                                           LEFT JOIN VELLENOInfo.dbo.RelativeInfo b WITH(NOLOCK)
                                             ON a.UserType = 2
                                                AND a.UserSysNO = b.SysNO
                                           LEFT JOIN VELLENOInfo.dbo.EmployeeInfo c WITH(NOLOCK)
                                             ON a.UserTYpe = 3
                                                AND a.UserSysNO = c.SysNO
                                                WHERE a.GroupSysNO = g.SysNO
                                                FOR XML PATH
                                    ),'<row>',''),'</row>','') as MobilePhone
                                    FROM VELLENOInfo.dbo.MobileGroupMaster g WITH(NOLOCK)
                                   WHERE 1 = 1
                            ");

            foreach (string s in htParams.Keys)
            {
                if (s == "GroupName")
                {
                    sbSQLMobileGroupInfo.Append(" AND g.GroupName like '%" + EscapeSql(htParams[s].ToString().Trim()) + "%'");
                }
            }
            #endregion

            #region 组织查询SQL
            // GroupType must be present. A missing key makes the Hashtable indexer return null,
            // and ToString then throws NullReferenceException.
            string GroupType = htParams["GroupType"].ToString().Trim();
            string strSQL = string.Empty;

            // -1 returns all three kinds in one result, with classes first, then departments, then
            // custom groups.
            if (GroupType == "-1")
            {
                strSQL = sbSQLClassInfo.ToString() + " UNION ALL " + sbSQLWorkGroupInfo.ToString() + " UNION ALL " + sbSQLMobileGroupInfo.ToString();
            }
            else if (GroupType == "2")//班级
            {
                strSQL = sbSQLClassInfo.ToString();
            }
            else if (GroupType == "3")//部门
            {
                strSQL = sbSQLWorkGroupInfo.ToString();
            }
            else//自定义
            {
                strSQL = sbSQLMobileGroupInfo.ToString();
            }
            #endregion

            return SQLHelper.ExecuteDatatable(strSQL);
        }

        /// <summary>
        /// 获取具体分组的明细
        /// </summary>
        /// <param name="GroupType"></param>
        /// <param name="GroupName"></param>
        /// <returns></returns>
        public static DataTable GetMobileGroupInfoByEach(string GroupType, string GroupName)
        {
            // Returns one member per row for a single group, matched by exact name rather than by
            // id. Employees are tagged UserType 3, and relatives in the class query are tagged 2.
            // These are the same codes that MobileGroupItem.UserType uses, so rows from here can
            // be stored as custom group items.
            StringBuilder sbSQLEmployeeGroup = new StringBuilder(@"
                            SELECT a.EnumName AS GroupName,
                                   b.SysNO AS UserSysNO,
                                   3 AS UserType,
                                   b.DisplayName,
                                   b.MobilePhone
                            FROM   VELLENOInfo.dbo.EmployeeGroupEnum a WITH(NOLOCK)
                                   JOIN VELLENOInfo.dbo.EmployeeInfo b WITH(NOLOCK)
                                     ON a.SysNO = b.WorkGroupSysNO
                            WHERE  a.EnumName = '{0}'
                            ");
            // Follows the same class-to-student-to-relative path as the list query, including the
            // SMValid = 1 filter. DISTINCT keeps a relative of two students in the class from
            // appearing twice.
            StringBuilder sbSQLClass = new StringBuilder(@"
                            SELECT DISTINCT a.ClassName AS GroupName,
                                   d.SysNO AS UserSysNO,
                                   2 AS UserType,
                                   d.DisplayName,
                                   d.MobilePhone
                            FROM   VELLENOInfo.dbo.ClassInfo a WITH(NOLOCK)
                                   JOIN VELLENOInfo.dbo.StudentInfo b WITH(NOLOCK)
                                     ON b.ClassSysNO = a.SysNO
                                   JOIN VELLENOInfo.dbo.RelationShip c WITH(NOLOCK)
                                     ON c.StudentSysNO = b.SysNO
                                   JOIN VELLENOInfo.dbo.RelativeInfo d WITH(NOLOCK)
                                     ON c.RelativeSysNO = d.SysNO
                            WHERE  d.SMValid = 1
                                   AND a.ClassName = '{0}'
                            ");
            // For items whose UserType is neither 2 nor 3, DisplayName is an empty string and
            // MobilePhone comes from the item itself. For types 2 and 3, the phone comes from the
            // linked person record.
            StringBuilder sbSQLMobileGroup = new StringBuilder(@" 
                            SELECT g.GroupName,
                                   a.UserSysNO,
                                   a.UserType,
                                   CASE a.UserType 
                                   WHEN 2 THEN b.DisplayName
                                   WHEN 3 THEN c.DisplayName
                                   ELSE ''
                                   END AS DisplayName,
                                   CASE a.UserType 
                                   WHEN 2 THEN b.MobilePhone
                                   WHEN 3 THEN c.MobilePhone
                                   ELSE a.MobilePhone
                                   END AS MobilePhone
                            FROM   VELLENOInfo.dbo.MobileGroupMaster g WITH(NOLOCK)
                                   JOIN VELLENOInfo.dbo.MobileGroupItem a WITH(NOLOCK)
                                     ON a.GroupSysNO = g.SysNO
                                   LEFT JOIN VELLENOInfo.dbo.RelativeInfo b WITH(NOLOCK)
                                     ON a.UserType = 2
                                        AND a.UserSysNO = b.SysNO
                                   LEFT JOIN VELLENOInfo.dbo.EmployeeInfo c WITH(NOLOCK)
                                     ON a.UserTYpe = 3
                                        AND a.UserSysNO = c.SysNO
                            WHERE  g.GroupName = '{0}'
                            ");
            // The SQL text contains no braces other than {0}, so string.Format only substitutes
            // the escaped group name. Adding a literal { or } to these queries would make Format
            // throw. As in the list method, any type other than 2 or 3 is treated as a custom
            // group.
            if (GroupType == "2")//班级
            {
                return SQLHelper.ExecuteDatatable(string.Format(sbSQLClass.ToString(), EscapeSql(GroupName)));
            }
            else if (GroupType == "3")//部门
            {
                return SQLHelper.ExecuteDatatable(string.Format(sbSQLEmployeeGroup.ToString(), EscapeSql(GroupName)));
            }
            else//自定义分组
            {
                return SQLHelper.ExecuteDatatable(string.Format(sbSQLMobileGroup.ToString(), EscapeSql(GroupName)));
            }
        }

        /// <summary>
        /// 检查分组名是否重复
        /// </summary>
        /// <param name="GroupName"></param>
        /// <returns></returns>
        public static bool CheckMobileGroupNameExists(string GroupName, string SysNO)
        {
            // Returns true when another custom group already uses this name. The SysNO <> '{1}'
            // clause excludes the group being edited, so renaming a group to its own current name
            // is not reported as a duplicate. When creating a new group, a SysNO that matches no
            // row makes every same-named group count.
            string strSQL = @"
                            IF  EXISTS (SELECT 1
                                        FROM   VELLENOInfo.dbo.MobileGroupMaster WITH(NOLOCK)
                                        WHERE  GroupName = '{0}'
                                               AND SysNO <> '{1}')
                              SELECT 1
                             ELSE 
                              SELECT 0
                            ";
            strSQL = string.Format(strSQL, EscapeSql(GroupName), EscapeSql(SysNO));

            // Rows[0][0] always exists because both branches of the IF select exactly one value, 1
            // or 0.
            string value = SQLHelper.ExecuteDatatable(strSQL).Rows[0][0].ToString().Trim();

            if (value == "1")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 插入分组信息
        /// </summary>
        /// <param name="master"></param>
        public static void InsertMobileGroup(MobileGroupMaster master)
        {
            #region 插入分组SQL
            // Both statements run in one batch. SCOPE_IDENTITY() returns the identity value
            // generated by this INSERT, which gives the new group's SysNO.
            string strSQLInsertMasterInfo = @"
                            INSERT INTO VELLENOInfo.dbo.MobileGroupMaster(GroupName)
                            VALUES      ('{0}')

                            SELECT SCOPE_IDENTITY()
                            ";
            #endregion

            #region 插入分组明细SQL
            string strSQLInsertGroupItem = @"
                            INSERT INTO VELLENOInfo.dbo.MobileGroupItem(GroupSysNO,UserSysNO,UserType,MobilePhone)
                            VALUES      ({0},
                                        {1},
                                        {2},
                                        '{3}')
                            ";
            #endregion

            strSQLInsertMasterInfo = string.Format(strSQLInsertMasterInfo, EscapeSql(master.GroupName));
            // The new group id comes back as text and is formatted unquoted into each item INSERT
            // as GroupSysNO. The master row is therefore always written before any of its items.
            string GroupSysNO = SQLHelper.ExecuteDatatable(strSQLInsertMasterInfo).Rows[0][0].ToString().Trim();

            foreach (MobileGroupItem item in master.GroupItemList)
            {
                // UserSysNO and UserType are formatted as bare numbers, and only the phone is
                // escaped and quoted. Each item is sent as its own statement.
                string strSQLItem = string.Format(strSQLInsertGroupItem, GroupSysNO, item.UserSysNO, item.UserType, EscapeSql(item.MobilePhone));
                SQLHelper.ExecuteNonQuery(strSQLItem);
            }
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="master"></param>
        public static void UpdateMobileGroup(MobileGroupMaster master,DataTable dtToBeDeleted)
        {
            #region 更新分组SQL
            // SysNO is formatted unquoted as a number, while the new name is escaped and quoted.
            string strSQLUpdateMasterInfo = @"
                               UPDATE VELLENOInfo.dbo.MobileGroupMaster
                                SET    GroupName = '{0}'
                                WHERE  SysNO = {1}
                            ";
            #endregion

            #region 插入分组明细SQL
            string strSQLInsertGroupItem = @"
                            INSERT INTO VELLENOInfo.dbo.MobileGroupItem(GroupSysNO,UserSysNO,UserType,MobilePhone)
                            VALUES      ({0},
                                        {1},
                                        {2},
                                        '{3}')
                            ";
            #endregion

            #region 删除分组明细SQL
            // Members stored only by phone number (UserSysNO 0) can only be located by phone
            // within the group. All rows in the group with that phone are removed.
            string strSQLDeleteGroupItemWithoutUserSysNO = @"                            
                            DELETE FROM VELLENOInfo.dbo.MobileGroupItem
                            WHERE       GroupSysNO = {0}
                            AND MobilePhone = '{1}'
                            ";
            // Linked members are located by UserSysNO together with UserType, so a relative and an
            // employee that share the same SysNO are kept apart.
            string strSQLDeleteGroupItemHasUserSysNO = @"                            
                            DELETE FROM VELLENOInfo.dbo.MobileGroupItem
                            WHERE       GroupSysNO = {0}
                            AND UserSysNO ='{1}'
			                AND UserType = '{2}'
                            ";

            #endregion


            strSQLUpdateMasterInfo = string.Format(strSQLUpdateMasterInfo, EscapeSql(master.GroupName), master.SysNO);
            SQLHelper.ExecuteNonQuery(strSQLUpdateMasterInfo);

            //添加新数据
            foreach (MobileGroupItem item in master.GroupItemList)
            {
                // Every entry in GroupItemList becomes a new row, and nothing here checks for an
                // existing one. The inserts run before the deletes, so an entry that also appears
                // in dtToBeDeleted with the same key is removed again.
                string strSQLItem = string.Format(strSQLInsertGroupItem, master.SysNO, item.UserSysNO, item.UserType, EscapeSql(item.MobilePhone));
                SQLHelper.ExecuteNonQuery(strSQLItem);
            }

            //删除数据
            foreach (DataRow dr in dtToBeDeleted.Rows)
            {
                // dtToBeDeleted must have UserSysNO, UserType and MobilePhone columns, and a
                // missing column throws. A DBNull cell turns into an empty string.
                string UserSysNO = dr["UserSysNO"].ToString().Trim();
                string UserType = dr["UserType"].ToString().Trim();
                string mobilePhone = dr["MobilePhone"].ToString().Trim();

                // Only the exact text "0" picks the delete-by-phone path. An empty UserSysNO goes
                // to the other branch and matches by UserSysNO and UserType instead.
                if (UserSysNO == "0")
                {
                    string strSQLItem = string.Format(strSQLDeleteGroupItemWithoutUserSysNO, master.SysNO, EscapeSql(mobilePhone));
                    SQLHelper.ExecuteNonQuery(strSQLItem);
                }
                else
                {
                    string strSQLItem = string.Format(strSQLDeleteGroupItemHasUserSysNO, master.SysNO, EscapeSql(UserSysNO), EscapeSql(UserType));
                    SQLHelper.ExecuteNonQuery(strSQLItem);
                }
            }

        }

        /// <summary>
        /// 获取分组详细信息
        /// 返回DataSet
        /// 第一个DataTable为分组名称
        /// 第二个DataTable为分组详细信息
        /// </summary>
        /// <param name="GroupSysNO"></param>
        /// <returns></returns>
        public static DataSet GetMobileGroupInfo(string GroupSysNO)
        {
            // One batch with two SELECTs, both using the same {0} group id. The first result gives
            // the name. The second gives the members with the same type-based name and phone
            // choice as above, plus UserSysNO, UserType and the item's own SysNO. Those columns
            // line up with what UpdateMobileGroup reads from its rows to delete.
            string strSQL = @"
                            SELECT GroupName
                            FROM   VELLENOInfo.dbo.MobileGroupMaster WITH(NOLOCK)
                            WHERE  SysNO = '{0}'
                           
                            SELECT CASE a.UserType 
                                   WHEN 2 THEN b.DisplayName
                                   WHEN 3 THEN c.DisplayName
                                   ELSE ''
                                   END AS DisplayName,
                                   CASE a.UserType 
                                   WHEN 2 THEN b.MobilePhone
                                   WHEN 3 THEN c.MobilePhone
                                   ELSE a.MobilePhone
                                   END AS MobilePhone,
                                   a.UserSysNO,
                                   a.UserType,
                                   a.SysNO
                            FROM   VELLENOInfo.dbo.MobileGroupItem a WITH(NOLOCK)
                                   LEFT JOIN VELLENOInfo.dbo.RelativeInfo b WITH(NOLOCK)
                                     ON a.UserType = 2
                                        AND a.UserSysNO = b.SysNO                                    
                                   LEFT JOIN VELLENOInfo.dbo.EmployeeInfo c WITH(NOLOCK)
                                     ON a.UserTYpe = 3
                                        AND a.UserSysNO = c.SysNO                                      
                            WHERE  a.GroupSysNO = '{0}'

                            ";
            strSQL = string.Format(strSQL, EscapeSql(GroupSysNO));

            return SQLHelper.ExecuteDataSet(strSQL);

        }

        /// <summary>
        /// 删除分组信息
        /// </summary>
        /// <param name="GroupSysNO"></param>
        public static void DeleteMobileGroupInfo(string GroupSysNO)
        {
            // The master row and all of its items are removed in one batch keyed by the same id.
            // An id that matches nothing deletes no rows and raises no error.
            string strSQL = @"
                            DELETE FROM VELLENOInfo.dbo.MobileGroupMaster
                            WHERE       SysNO = '{0}'

                            DELETE FROM VELLENOInfo.dbo.MobileGroupItem
                            WHERE       GroupSysNO = '{0}'
                            ";
            strSQL = string.Format(strSQL, EscapeSql(GroupSysNO));

            SQLHelper.ExecuteNonQuery(strSQL);
        }
        


    }
}
