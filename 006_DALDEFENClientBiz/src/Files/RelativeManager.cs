/*
 * Reads and writes guardian records on the server through HTTPSManager at URLManager.URL_Relative,
 * and keeps the shared lists in Total in step with each change. The memo field under ext travels
 * Base64-encoded: it is encoded before upload and decoded after every read or reply. Insert and
 * update log and return null when the upload gives no reply, leaving the cached lists untouched.
 * Two check methods ask the server whether a phone number or card number is already taken, and
 * turn its error code into a bool or a message.
 */
using DALDEFEN.ClientBiz.HttpR;
using Interface.Persistence;
using Newtonsoft.Json;
using VELLENO.Common;
using System.Collections.Generic;
using System.Linq;
using System;

namespace DALDEFEN.ClientBiz.Files
{
    /// <summary>
    /// 监护人相关
    /// </summary>
    public class RelativeManager
    {
        /// <summary>
        /// 获取监护人列表
        /// </summary>
        /// <returns>监护人列表</returns>
        public static List<RelativeInfo> GetRelativeInfo_List()
        {
            string ret = HTTPSManager.Get(URLManager.URL_Relative + AppConst.mostClause);
            List<RelativeInfo> lst =
                (List<RelativeInfo>)JsonConvert.DeserializeObject(ret, typeof(List<RelativeInfo>));
            foreach (RelativeInfo info in lst)
            {
                // Records without ext are returned as they are; only memos that are present get
                // decoded.
                if (info.ext != null)
                {
                    info.ext.memo = CommonOperation.GetBase64_string(info.ext.memo);
                }
            }
            return lst;
        }

        /// <summary>
        /// 获取监护人信息
        /// </summary>
        /// <param name="id">监护人ID</param>
        /// <returns>监护人信息</returns>
        public static RelativeInfo GetRelativeInfo_Single(long id)
        {
            string ret =
                HTTPSManager.Get(URLManager.URL_Relative + "/" + id.ToString());
            RelativeInfo info =
                (RelativeInfo)JsonConvert.DeserializeObject(ret, typeof(RelativeInfo));
            if (info.ext != null)
            {
                info.ext.memo = CommonOperation.GetBase64_string(info.ext.memo);
            }
            return info;
        }

        /// <summary>
        /// 删除监护人信息
        /// </summary>
        /// <param name="relativeId">监护人ID</param>
        public static void DeleteRelativeInfo(string relativeId)
        {
            string url = URLManager.URL_Relative + "/" + relativeId;
            string ret = HTTPSManager.Delete(url);
            // Cached lists are pruned whatever the delete reply says, comparing ids as strings;
            // only the first match is removed from each list and from each student's relationship
            // list.
            List<RelativeInfo> lst = Total.RelativeList.Where(r => r.id.ToString() == relativeId).ToList();
            if (lst.Count > 0)
            {
                Total.RelativeList.Remove(lst[0]);
            }
            List<Relationship> lst2 = Total.RelationshipList.Where(t => t.parent.id.ToString() == relativeId).ToList();
            if (lst2.Count > 0)
            {
                Total.RelationshipList.Remove(lst2[0]);
            }
            foreach (StudentInfo student in Total.StudentList)
            {
                List<Relationship> lst3 = student.relationshipList.Where(r => r.parent.id.ToString() == relativeId).ToList();
                if (lst3.Count > 0)
                {
                    student.relationshipList.Remove(lst3[0]);
                }
            }
        }

        /// <summary>
        /// 新增单一监护人信息
        /// </summary>
        /// <param name="relative">监护人信息</param>
        /// <returns>监护人信息</returns>
        public static RelativeInfo InsertRelativeInfo(RelativeInfo relative)
        {
            // Encodes the memo in place, so the passed object holds the Base64 form after the
            // call; ext must not be null here.
            relative.ext.memo = CommonOperation.SetBase64_string(relative.ext.memo);

            string content = jsonOperation.GetJson(relative);

            string url = URLManager.URL_Relative;
            string ret = HTTPSManager.Upload(url, content);
            // With no reply, the request URL and body are logged, null is returned and nothing is
            // added to Total.RelativeList.
            if (ret == null)
            {
                LogManager.WriteLog("返回值null" + Environment.NewLine + Environment.NewLine + url + Environment.NewLine + Environment.NewLine + content);
                return null;
            }

            RelativeInfo rel = (RelativeInfo)JsonConvert.DeserializeObject(ret, typeof(RelativeInfo));
            // Card and relationship are copied from the input, so the returned object carries the
            // caller's values for them whatever the reply holds.
            rel.card = relative.card;
            rel.relationship = relative.relationship;
            if(rel.ext != null)
            {
                rel.ext.memo = CommonOperation.GetBase64_string(rel.ext.memo);

            }

            //总数据也更新     
            Total.RelativeList.Add(rel);

            return rel;
        }

        /// <summary>
        /// 更新单一监护人信息
        /// </summary>
        /// <param name="relative">监护人信息</param>
        /// <returns>监护人信息</returns>
        public static RelativeInfo UpdateRelativeInfo(RelativeInfo relative)
        {
            relative.ext.memo = CommonOperation.SetBase64_string(relative.ext.memo);

            string content = jsonOperation.GetJson(relative);

            string url = URLManager.URL_Relative + "/" + relative.id;
            string ret = HTTPSManager.Upload(url, content);
            if (ret == null)
            {
                LogManager.WriteLog("返回值null" + Environment.NewLine + Environment.NewLine + url + Environment.NewLine + Environment.NewLine + content);
                return null;
            }
            RelativeInfo rel = (RelativeInfo)JsonConvert.DeserializeObject(ret, typeof(RelativeInfo));
            rel.card = relative.card;
            rel.relationship = relative.relationship;
            if(rel.ext != null)
            {
                rel.ext.memo = CommonOperation.GetBase64_string(rel.ext.memo);
            }
            //总数据也更新
            List<RelativeInfo> lstRelative = Total.RelativeList.Where(t => t.id == relative.id).ToList();
            if (lstRelative.Count > 0)
            {
                // Replaces the first cached entry with the same id at its own index, keeping the
                // list order.
                Total.RelativeList[Total.RelativeList.IndexOf(lstRelative[0])] = rel;
            }
            // Relationship entries are matched on parent_id and given the input's basic object
            // rather than the reply's; only the first match changes.
            List<Relationship> lstRelationship = Total.RelationshipList.Where(t => t.parent.parent_id == relative.basic.parent_id).ToList();
            if (lstRelationship.Count > 0)
            {
                lstRelationship[0].parent = relative.basic;
            }

            return rel;
        }

        /// <summary>
        /// 检查电话号码是否统一机构下存在
        /// </summary>
        /// <param name="phone">电话号码</param>
        /// <returns>存在，则返回true；否则返回false</returns>
        public static bool CheckPhoneExist(string phone)
        {
            // The phone number goes both into the URL and into a JSON body built by string
            // concatenation.
            string param = "{\"phone\":\"" + phone + "\"}";
            string url = URLManager.URL_PhoneCheck + phone;
            string ret = HTTPSManager.Upload(url, param);
            ErrorResult_bs error = (ErrorResult_bs)JsonConvert.DeserializeObject(ret, typeof(ErrorResult_bs));
            // Error code 0 means the number is free and gives false; any other code counts as
            // existing.
            if (error.error_code == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查卡号是否可用
        /// </summary>
        /// <param name="card">卡号</param>
        /// <returns>可用，则返回空字符串；否则返回错误信息</returns>
        public static string CheckCardExist(string card)
        {
            string url = URLManager.URL_CardCheck + card;
            string ret = HTTPSManager.Get(url);
            ErrorResult_bs error = (ErrorResult_bs)JsonConvert.DeserializeObject(ret, typeof(ErrorResult_bs));
            // Code 0 gives an empty string, codes 1 and 3 give fixed messages that start with a
            // space, and any other code passes the server's error_msg through.
            if (error.error_code == 0)
            {
                ret = string.Empty;
            }
            else if (error.error_code == 1)
            {
                ret = " 已存在";
            }
            else if (error.error_code == 3)
            {
                ret = " 卡号非法，请向购卡供应商确认";
            }
            else
            {
                ret = error.error_msg;
            }
            return ret;
        }
    }
}
