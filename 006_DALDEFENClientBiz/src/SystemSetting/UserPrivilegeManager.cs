/*
 * Wraps the user-privilege and employee-password endpoints of a remote HTTP service without
 * holding any state between calls. Each method builds a URL from URLManager and then calls
 * HTTPSManager to get, delete or upload. Reads deserialize the response text into a user_privilege
 * list with Newtonsoft.Json. Writes serialize the entity with jsonOperation before uploading it.
 */
using Interface.Persistence;
using DALDEFEN.ClientBiz.HttpR;
using System.Collections.Generic;

namespace DALDEFEN.ClientBiz.SystemSetting
{
    public class UserPrivilegeManager
    {
        public static List<user_privilege> Get_List()
        {
            #region url
            // mostClause is appended only to this list query, not to the delete or insert URLs.
            string web_url = URLManager.URL_UserPrivilege + VELLENO.Common.AppConst.mostClause;
            #endregion
            string resp = HTTPSManager.Get(web_url);
            List<user_privilege> _list = (List<user_privilege>)Newtonsoft.Json.JsonConvert.DeserializeObject(resp, typeof(List<user_privilege>));
            return _list;
        }

        public static void Delete(string entity_id)
        {
            #region Init
            string web_url = URLManager.URL_UserPrivilege + "/" + entity_id;
            #endregion
            HTTPSManager.Delete(web_url);
        }

        public static void Insert(user_privilege entity)
        {
            string json = jsonOperation.GetJson(entity);
            #region URL
            string web_url = URLManager.URL_UserPrivilege;
            #endregion
            string response = HTTPSManager.Upload(web_url, json);
        }

        /// <summary>
        /// 添加新密码（原密码不删除）
        /// </summary>
        /// <param name="entity"></param>
        public static void Insert_Password(employee_password entity)
        {
            string json = jsonOperation.GetJson(entity);
            #region URL
            // URL_EmployeePassword is a format string whose placeholder takes the entity's phone,
            // so the new password is posted under that employee's phone.
            string web_url = string.Format(URLManager.URL_EmployeePassword, entity.phone);
            #endregion
            string response = HTTPSManager.Upload(web_url, json);
        }
    }
}
