/*
 * Reads, deletes and creates diet group records over HTTP, in the same pattern as the arrangement
 * manager but against the group URL. Nothing is cached, so every Get_List call makes a request.
 */
using Interface.Persistence;
using Newtonsoft.Json;
using DALDEFEN.ClientBiz.HttpR;
using System.Collections.Generic;
using System.Windows.Forms;
using VELLENO.Common;

namespace DALDEFEN.ClientBiz.Diet
{
    public class DietGroupManager_bs
    {
        /// <summary>
        /// 学生分组
        /// </summary>
        /// <returns></returns>
        public static List<DietGroup_bs> Get_List()
        {
            
            string url = URLManager.URL_DietArrangeGroup+ AppConst.mostClause;
           
            string r = HTTPSManager.Get(url);
            // The reply is expected to be a JSON array of groups and is returned without further
            // processing.
            List<DietGroup_bs> list = (List<DietGroup_bs>)JsonConvert.DeserializeObject(r, typeof(List<DietGroup_bs>));
            return list;
        }
        /// <summary>
        /// 删除分组
        /// </summary>
        public static void Delete(string entity_id)
        {
            // Deleting targets base URL plus "/" plus the group id.
            string url = URLManager.URL_DietArrangeGroup+ "/" + entity_id;
            
            string r = HTTPSManager.Delete(url);
            return;
        }

        /// <summary>
        /// New groups are posted to the collection URL; there is no update method.
        /// </summary>
        public static void Insert(DietGroup_bs entity)
        {
            string json = jsonOperation.GetJson(entity);
            string unicode = URLManager.URL_DietArrangeGroup;
            
            string r = HTTPSManager.Upload(unicode, json);            
        }
    }
}
