/*
 * Wraps the HTTP calls for financial project groups. The list is fetched from the base URL plus
 * AppConst.mostClause and parsed from JSON. A delete goes to the base URL plus "/" and the id, and
 * an insert uploads the JSON from jsonOperation.GetJson to the base URL; both ignore the response
 * body.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;
using Interface.Persistence;
using VELLENO.Common;
using DALDEFEN.ClientBiz.HttpR;

namespace DALDEFEN.ClientBiz.Financial
{
    public class FinancialProjectGroupManager_bs
    {
        /// <summary>
        /// 读取列表
        /// </summary>
        /// <returns></returns>
        public static List<FinancialProjectGroup_bs> Get_List()
        {
            string url = URLManager.URL_FinancialProjectGroup + AppConst.mostClause;
            string html = HTTPSManager.Get(url);
            List<FinancialProjectGroup_bs> list = (List<FinancialProjectGroup_bs>)JsonConvert.DeserializeObject(html, typeof(List<FinancialProjectGroup_bs>));
            return list;
        }

        public static void Delete(string id)
        {
            // The id is used as given, so an empty id targets the base URL followed by a slash.
            string url = URLManager.URL_FinancialProjectGroup + "/" + id;
            string html = HTTPSManager.Delete(url);
        }

        public static void Insert(FinancialProjectGroup_bs entity)
        {
            string json = jsonOperation.GetJson(entity);
            string url = URLManager.URL_FinancialProjectGroup;
            string html = HTTPSManager.Upload(url, json);
        }
    }
}
