/*
 * Reads, creates, updates and deletes log_store records on the server through HTTPSManager.
 * URLManager.URL_LogStore is the collection address, and /id is appended for single records.
 * Insert and Update both send JSON through Upload and differ only in the address. The replies to
 * Delete, Insert and Update are not returned.
 */
using System.Collections.Generic;
using VELLENO.Common;
using Newtonsoft.Json;

namespace DALDEFEN.ClientBiz.SystemSetting
{
    public class LogStoreManager_bs
    {
        public static List<Interface.Persistence.log_store_bs> Get_List()
        {
            // mostClause is appended to the collection address unchanged, and the JSON reply is
            // deserialized into the list.
            string url = HttpR.URLManager.URL_LogStore + AppConst.mostClause;

            string res = HttpR.HTTPSManager.Get(url);

            List<Interface.Persistence.log_store_bs> lst_entity = (List<Interface.Persistence.log_store_bs>)JsonConvert.DeserializeObject(res, typeof(List<Interface.Persistence.log_store_bs>));

            return lst_entity;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static void Delete(string id)
        {
            string url = HttpR.URLManager.URL_LogStore + "/" + id;

            string result = HttpR.HTTPSManager.Delete(url);


        }


        /// <summary>
        /// 插入
        /// </summary>
        public static void Insert(Interface.Persistence.log_store_bs entity)
        {
            string json = jsonOperation.GetJson(entity);

            string url = HttpR.URLManager.URL_LogStore;

            string result = HttpR.HTTPSManager.Upload(url, json);

        }


        /// <summary>
        /// 更新
        /// </summary>
        public static void Update(Interface.Persistence.log_store_bs entity)
        {
            string json = jsonOperation.GetJson(entity);

            string url = HttpR.URLManager.URL_LogStore + "/" + entity.id;

            string result = HttpR.HTTPSManager.Upload(url, json);
        }
    }
}
