/*
 * Reads and writes login users and their privileges, returning results as string-column
 * DataTables. User data comes from DALDEFEN.ClientBiz.Total.EmployeeList and privilege links from
 * UserPrivilegeManager, each fetched in full and filtered in memory. GetUserPrivilegeInfo joins a
 * user's privilege ids with PrivilegeManager.TotalPrivilegeInfo to give id-to-name pairs, and
 * HasPrivilege checks a name against AppConst.LoginPrivilege. InsertLoginUser replaces a user's
 * privilege links.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VELLENO.Interfaces.Persistence;
using System.Data;
using VELLENO.Common;
using System.Collections;
using Interface.Persistence;

namespace VELLENO.ClientBiz.SystemSetting
{
    public class LoginUserManager
    {
        /// <summary>
        /// 根据传入参数，返回用户信息
        /// </summary>
        /// <param name="htParams"></param>
        /// <returns></returns>
        public static DataTable GetTotalLoginUserInfo(Hashtable htParams)
        {
            DataTable dtLoginUserInfo = new DataTable();
            dtLoginUserInfo.Columns.Add("SysNO", typeof(string));
            dtLoginUserInfo.Columns.Add("UserID", typeof(string));
            dtLoginUserInfo.Columns.Add("UserName", typeof(string));
            dtLoginUserInfo.Columns.Add("privilege_group", typeof(string));
            foreach (EmployeeInfo_bs emp in DALDEFEN.ClientBiz.Total.EmployeeList)
            {
                // Each filter key is optional. A key that is present keeps only employees whose
                // field contains the trimmed value as a case-sensitive substring, e.g. UserID "ad"
                // keeps login name "admin". With both keys, both must match.
                if (htParams.ContainsKey("UserID") && !emp.basic.login_name.Contains(htParams["UserID"].ToString().Trim()))
                {
                    continue;
                }
                
                if (htParams.ContainsKey("UserName") && !emp.basic.name.Contains(htParams["UserName"].ToString().Trim()))
                {
                    continue;
                }
                dtLoginUserInfo.Rows.Add(new object[] { emp.id, emp.basic.login_name, emp.basic.name, emp.basic.privilege_group});
            }
            return dtLoginUserInfo;
        }
        /// <summary>
        /// 根据用户编号，返回用户信息
        /// </summary>
        /// <param name="UserSysNO"></param>
        /// <returns></returns>
        public static DataSet GetUserPrivilegeInfoBySysNO(string UserSysNO)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("SysNO", typeof(string));
            dt.Columns.Add("UserID", typeof(string));
            dt.Columns.Add("UserName", typeof(string));
            dt.Columns.Add("Password", typeof(string));
            dt.Columns.Add("privilege_group", typeof(string));

            DataTable dtPrivilege = new DataTable();
            dtPrivilege.Columns.Add("SysNO", typeof(string));
            dtPrivilege.Columns.Add("PrivilegeSysNO", typeof(string));

            // Matches on the id's text form; if several match, only the first is used.
            List<EmployeeInfo_bs> user = DALDEFEN.ClientBiz.Total.EmployeeList.Where(e => e.id.ToString() == UserSysNO ).ToList();
            if (user.Count > 0)
            {
                DataRow dr = dt.NewRow();
                dr["SysNO"] = user[0].id;
                dr["UserID"] = user[0].basic.login_name;
                dr["UserName"] = user[0].basic.name;
                // The password is never returned; the column is always blank.
                dr["Password"] = string.Empty;
                dr["privilege_group"] = user[0].basic.privilege_group;
                dt.Rows.Add(dr);
                List<user_privilege> lstUserPrivilege = DALDEFEN.ClientBiz.SystemSetting.UserPrivilegeManager.Get_List();
                lstUserPrivilege = lstUserPrivilege.Where(t => t.user_id == user[0].id).ToList();
                foreach (user_privilege privilege in lstUserPrivilege)
                {
                    DataRow drPrivilege = dtPrivilege.NewRow();
                    drPrivilege["SysNO"] = privilege.id;
                    drPrivilege["PrivilegeSysNO"] = privilege.privilege_id;
                    dtPrivilege.Rows.Add(drPrivilege);
                }
            }
            DataSet ds = new DataSet();
            // Callers get the user as Tables[0], with one row or none, and the privilege links as
            // Tables[1], which is empty when no user is found.
            ds.Tables.AddRange(new DataTable[] { dt, dtPrivilege });
            return ds;
        }
        /// <summary>
        /// 根据用户编号，返回权限信息
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        public static DataTable GetPrivilegeInfoByUserID(string UserID)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("PrivilegeSysNO", typeof(string));
            List<user_privilege> lstUserPrivilege = DALDEFEN.ClientBiz.SystemSetting.UserPrivilegeManager.Get_List();
            // The parameter is parsed as a long and compared with user_id, so it must be a numeric
            // user id; it is parsed once per privilege record.
            lstUserPrivilege = lstUserPrivilege.Where(t => t.user_id == long.Parse(UserID)).ToList();
            foreach (user_privilege privilege in lstUserPrivilege)
            {
                dt.Rows.Add(new object[] { privilege.privilege_id });
            }
            return dt;
        }
        /// <summary>
        /// 插入用户权限信息
        /// </summary>
        /// <param name="user"></param>
        /// <param name="arToAdd"></param>
        public static void InsertLoginUser(LoginUser2 user, ArrayList arToAdd)
        {
            List<user_privilege> lstUserPrivilege = DALDEFEN.ClientBiz.SystemSetting.UserPrivilegeManager.Get_List();
            // The user object only supplies SysNO, which must be numeric; nothing else of it is
            // stored here.
            lstUserPrivilege = lstUserPrivilege.Where(t => t.user_id == long.Parse(user.SysNO)).ToList();
            //删除原有权限
            foreach (user_privilege p in lstUserPrivilege)
            {
                user_privilege privilege = p;
                // All old links are deleted before any new one is inserted. An exception while
                // parsing or inserting therefore leaves only the links added so far, and an empty
                // arToAdd clears the user's privileges.
                DALDEFEN.ClientBiz.SystemSetting.UserPrivilegeManager.Delete(privilege.id.ToString());
            }
            //添加新权限
            foreach (object obj in arToAdd)
            {
                user_privilege privilege = new user_privilege();
                privilege.user_id = long.Parse(user.SysNO);
                // Each arToAdd entry becomes a privilege id through its text form, so numeric
                // strings and boxed numbers both work.
                privilege.privilege_id = long.Parse(obj.ToString());
                privilege.memo = string.Empty;
                privilege.IgnoreList.Add("id");
                DALDEFEN.ClientBiz.SystemSetting.UserPrivilegeManager.Insert(privilege);
            }
        }
        /// <summary>
        /// 返回权限信息，返回的是Hashtable {权限编号,权限名称}
        /// </summary>
        /// <returns></returns>
        public static Hashtable GetUserPrivilegeInfo(DataTable dtUserPrivilege)
        {
            Hashtable htUserPrivilegeInfo = new Hashtable();
            bool AllPrivilege = false;
            //园长和物业设置所有权限
            if (AppConst.privilege_group == "operator" || AppConst.privilege_group == "principal")
            {
                AllPrivilege = true;
            }
            foreach (DataRow dr in PrivilegeManager.TotalPrivilegeInfo.Rows)
            {
                string privilege = dr["PrivilegeSysNO"].ToString().Trim();
                string privilegeName = dr["PrivilegeName"].ToString().Trim();
                DataRow[] drFind = dtUserPrivilege.Select("PrivilegeSysNO = '" + privilege + "'");
                // A privilege is included when dtUserPrivilege has a row with the same
                // PrivilegeSysNO text or the group grants all; duplicate ids in the global list
                // leave the last name.
                if (drFind.Length > 0 || AllPrivilege)
                {
                    htUserPrivilegeInfo[privilege] = privilegeName;
                }
            }
            return htUserPrivilegeInfo;
        }
        /// <summary>
        /// 判断是否有某项权限
        /// </summary>
        /// <param name="PrivilegeName"></param>
        /// <returns></returns>
        public static bool HasPrivilege(string PrivilegeName)
        {
            // Compares the trimmed argument with the hashtable's values, not its keys, using exact
            // case-sensitive string equality.
            if (AppConst.LoginPrivilege.ContainsValue(PrivilegeName.Trim()))
            {
                return true;
            }
            return false;
        }
    }

}
