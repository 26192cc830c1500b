/*
 * Reads, deletes and creates diet arrangement records over HTTP against one base URL, using
 * Json.NET for the list reply. No list is cached here, so each Get_List goes to the server.
 */
using Interface.Persistence;
using Newtonsoft.Json;
using DALDEFEN.ClientBiz.HttpR;
using System.Collections.Generic;
using System.Windows.Forms;
using VELLENO.Common;

namespace DALDEFEN.ClientBiz.Diet
{
    public class DietArrangeManager_bs
    {
        /// <summary>
        /// 膳食安排列表
        /// </summary>
        /// <returns></returns>
        public static List<DietArrange_bs> Get_List()
        {
            
            string url = URLManager.URL_DietArrange+ AppConst.mostClause;
            
            string r = HTTPSManager.Get(url);
            // DeserializeObject with a Type returns object, hence the cast; the list is returned
            // as received, with no merging or decoding.
            List<DietArrange_bs> list = (List<DietArrange_bs>)JsonConvert.DeserializeObject(r, typeof(List<DietArrange_bs>));
            return list;
        }
        /// <summary>
        /// 删除膳食安排
        /// </summary>
        public static void Delete(string entity_id)
        {
            // The item URL is the base URL plus "/" plus the id.
            string url = URLManager.URL_DietArrange+ "/" + entity_id;
            
            string r = HTTPSManager.Delete(url);
            return;
        }

        /// <summary>
        /// Posts the serialized entity to the collection URL; this class offers no update call.
        /// </summary>
        public static void Insert(DietArrange_bs entity)
        {
            string json = jsonOperation.GetJson(entity);
            string unicode = URLManager.URL_DietArrange;
            
            string r = HTTPSManager.Upload(unicode, json);            
        }
    }
}
