/*
 * Manages staff records over HTTP and links each one to a card record handled by
 * EmployeeCardManager_bs. Get_List joins the fetched staff to the card list by employee_id and
 * decodes each memo from Base64. Insert and Update encode the memo before sending, then pass the
 * card and the new card number to Card_Operation. Delete removes the record on the server, then
 * the card of the matching entry in Total.EmployeeList, so that list must already be loaded for
 * the card to be removed too. get_loginName builds a name from the school ID and a random number,
 * retrying until it clashes with no known name.
 */
using Interface.Persistence;
using Newtonsoft.Json;
using DALDEFEN.ClientBiz.HttpR;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VELLENO.Common;

namespace DALDEFEN.ClientBiz.Files
{
    public class EmployeeManager_bs
    {
        /// <summary>
        /// 教工列表
        /// </summary>
        /// <returns></returns>
        public static List<EmployeeInfo_bs> Get_List()
        {
            
            string url = URLManager.URL_Employee+ AppConst.mostClause;
            
            string r = HTTPSManager.Get(url);
            List<EmployeeInfo_bs> list = (List<EmployeeInfo_bs>)JsonConvert.DeserializeObject(r, typeof(List<EmployeeInfo_bs>));

            // All cards are fetched once and matched in memory, so the list costs two requests,
            // not one per employee.
            List<EmployeeCard_bs> employeeCardList = EmployeeCardManager_bs.Get_List();

            foreach (var e in list)
            {
                // Only the first matching card is attached; a person with no card keeps card as
                // deserialized.
                List<EmployeeCard_bs> cc = employeeCardList.Where(c => c.employee_id == e.id).ToList();
                if (cc.Count > 0)
                {
                    e.card = cc[0];
                }

                // The memo is decoded only when ext is present; a null ext is left as it is.
                if (e.ext != null)
                {
                    //http://stackoverflow.com/questions/5552109/base64-encoding-for-japanese-text
                    e.ext.memo = CommonOperation.GetBase64_string(e.ext.memo);
                }
            }
            return list;
        }
        /// <summary>
        /// 删除
        /// </summary>
        public static void Delete(string id)
        {
            
            string unicode = URLManager.URL_Employee + "/" + id;
            
            string r = HTTPSManager.Delete(unicode);


            // The card is found in the locally held list, not on the server, and ids are compared
            // as strings; if nothing matches or the entry has no card, no card is deleted.
            List<EmployeeInfo_bs> list = Total.EmployeeList.Where(e => e.id.ToString() == id).ToList();
            if (list.Count > 0)
            {
                //删除对应的卡
                if (list[0].card != null)
                {
                    EmployeeCardManager_bs.Delete(list[0].card.id);
                }
            }
        }
        /// <summary>
        /// 创建教工
        /// </summary>
        /// <param name="entity"></param>
        public static void Insert(EmployeeInfo_bs entity,string newCardNumber)
        {
            //http://stackoverflow.com/questions/5552109/base64-encoding-for-japanese-text
            entity.ext.memo = CommonOperation.SetBase64_string(entity.ext.memo);

            // By now the caller's entity has been changed in place, so ext.memo holds the encoded
            // text; ext must not be null here.
            string json = jsonOperation.GetJson(entity);
            string unicode = URLManager.URL_Employee;
            
            string r = HTTPSManager.Upload(unicode, json);
            
            
            // A null reply is logged with the URL and body, and the card step is skipped.
            if (r == null)
            {
                LogManager.WriteLog("返回值null" + Environment.NewLine + Environment.NewLine + unicode + Environment.NewLine + Environment.NewLine + json);
                return;
            }
            // The card is linked using the id from the server's reply rather than from the entity
            // that was sent.
            EmployeeInfo_bs employee = (EmployeeInfo_bs)JsonConvert.DeserializeObject(r, typeof(EmployeeInfo_bs));

            EmployeeCardManager_bs.Card_Operation(entity.card, employee.id, newCardNumber);
        }
        /// <summary>
        /// 更新教工
        /// </summary>
        /// <param name="entity"></param>
        public static void Update(EmployeeInfo_bs entity, string newCardNumber)
        {
            //http://stackoverflow.com/questions/5552109/base64-encoding-for-japanese-text
            entity.ext.memo = CommonOperation.SetBase64_string(entity.ext.memo);
            
            string json = jsonOperation.GetJson(entity);
            string unicode = URLManager.URL_Employee + "/" + entity.id;
            
            string r = HTTPSManager.Upload(unicode, json);
            
            
            if (r == null)
            {
                LogManager.WriteLog("返回值null" + Environment.NewLine + Environment.NewLine + unicode + Environment.NewLine + Environment.NewLine + json);
                return;
            }

            // Update links the card with entity.id, because the record already has its id.
            EmployeeCardManager_bs.Card_Operation(entity.card, entity.id, newCardNumber);
        }

        /// <summary>
        /// 检查手机号码已经存在
        /// </summary>
        /// <param name="phone"></param>
        /// <returns></returns>
        public static bool CheckPhoneExist(string phone)
        {
            // The phone number goes both into the URL path and into a JSON body built by string
            // concatenation.
            string par = "{\"phone\":\"" + phone + "\"}";
            string unicode = URLManager.URL_PhoneCheck + phone + "?employee=true";
            
            string r = HTTPSManager.Upload(unicode, par);
            ErrorResult_bs r_c = (ErrorResult_bs)JsonConvert.DeserializeObject(r, typeof(ErrorResult_bs));
            // An error_code of 0 is read as the number being free, so false; any other code counts
            // as already in use.
            if (r_c.error_code == 0)
            {
                return false;
            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// 产生上可用的登录名
        /// 由学校代码+随机数组成
        /// </summary>
        /// <returns></returns>
        public static string get_loginName(List<string> loginNameList)
        {
            string loginName = string.Empty;
            try
            {
                //产生随机数
                string ran = get_ran(loginNameList);
                //学校代码+随机数
                string tempName = URLManager.SchoolID.ToString() + ran;

                // A name must match neither a loaded employee's login_name nor any entry in
                // loginNameList; names handed out earlier in a batch are avoided only if the
                // caller adds them to that list.
                while (Total.EmployeeList.Where(e => e.basic.login_name == tempName).Count() > 0 || loginNameList.Contains(tempName))
                {
                    // The range of 1 to 99 is used only while fewer than 99 names are taken, so a free number remains.
                    tempName = URLManager.SchoolID.ToString() + get_ran(loginNameList);
                }
                loginName = tempName;
            }
            catch (Exception ex)
            {
                // On any exception the error is reported and an empty string is returned.
                MsgManager.OnError(ex);
            }
            return loginName;
        }
        /// <summary>
        /// 产生随机数
        /// </summary>
        /// <param name="loginNameList"></param>
        /// <returns></returns>
        private static string get_ran(List<string> loginNameList)
        {
            int num;//最大值
            // The upper bound grows with the number of taken names: 1 to 99 while fewer than 99
            // names exist, otherwise 1 to 999.
            if (Total.EmployeeList.Count + loginNameList.Count < 99)
            {
                num = 100;
            }
            else
            {
                num = 1000;
            }

            Random gen = new Random(DateTime.Now.Millisecond);
            // The upper bound of Random.Next is exclusive, so num 100 yields 1 to 99 and num 1000
            // yields 1 to 999.
            int v = gen.Next(1, num);
            string ss = v.ToString();
            if (v < 10)
            {
                // Single digits are padded to two characters, e.g. 7 becomes "07", so school ID
                // 123 gives "12307"; values from 10 up stay unpadded, so name length varies.
                ss = ss.PadLeft(2, '0');
            }
            return ss;
        }
    }
}
