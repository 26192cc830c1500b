/*
 * Reads, creates, updates and deletes health reminders over HTTP. The content field goes through
 * CommonOperation.SetBase64_string before every upload and through GetBase64_string after every
 * download, and the last list fetched is kept in remindList.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;
using Interface.Persistence;
using VELLENO.Common;
using DALDEFEN.ClientBiz.HttpR;

namespace DALDEFEN.ClientBiz.Health
{
    public class HealthRemindManager_bs
    {
        /// <summary>
        /// Each Get_List call replaces this list wholesale; Insert and Update do not add to it.
        /// </summary>
        public static List<HealthRemind_bs> remindList = new List<HealthRemind_bs>();
        public static List<HealthRemind_bs> Get_List()
        {
            string url = URLManager.URL_HealthRemind + AppConst.mostClause;
            string html = HTTPSManager.Get(url);
            List<HealthRemind_bs> list = (List<HealthRemind_bs>)JsonConvert.DeserializeObject(html, typeof(List<HealthRemind_bs>));

            foreach (HealthRemind_bs act in list)
            {
                act.content = CommonOperation.GetBase64_string(act.content);
            }

            remindList = list;
            return remindList;
        }
        public static void Delete(string id)
        {
            string url = URLManager.URL_HealthRemind + "/" + id;
            string html = HTTPSManager.Delete(url);
        }
        public static void Insert(HealthRemind_bs entity)
        {
            // This changes the caller's object in place, so after the call entity.content holds
            // the converted form, not the text that was passed in.
            entity.content = CommonOperation.SetBase64_string(entity.content);
            string json = jsonOperation.GetJson(entity);
            string url = URLManager.URL_HealthRemind;
            string html = HTTPSManager.Upload(url, json);
        }
        public static void Update(HealthRemind_bs entity)
        {
            entity.content = CommonOperation.SetBase64_string(entity.content);
            string json = jsonOperation.GetJson(entity);
            // The record is targeted by appending "/" and entity.id to the base URL, and the
            // response is not read.
            string url = URLManager.URL_HealthRemind + "/" + entity.id;
            string html = HTTPSManager.Upload(url, json);
        }
    }
}
