/*
 * Lists, deletes and inserts morning and noon check records over HTTP. The memo is Base64-encoded
 * on the way out and decoded on the way in.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using VELLENO.Common;
using DALDEFEN.ClientBiz.HttpR;
using Newtonsoft.Json;
using Interface.Persistence;

namespace DALDEFEN.ClientBiz.Health
{
    /// <summary>
    /// 晨午检
    /// </summary>
    public class MorningCheckManager_bs
    {
        public static List<MorningCheck_bs> Get_List()
        {
            string url = URLManager.URL_MorningCheck + AppConst.mostClause;
            string json = HTTPSManager.Get(url);

            var list = JsonConvert.DeserializeObject<List<MorningCheck_bs>>(json);
            foreach (var item in list)
            {
                item.memo = CommonOperation.GetBase64_string(item.memo);
            }

            return list;
        }

        public static void Delete(string record_id)
        {
            // Records are deleted by id, given as a path segment of the base URL.
            string url = URLManager.URL_MorningCheck + "/" + record_id;
            string rep = HTTPSManager.Delete(url);
        }

        public static void Insert(MorningCheck_bs entity)
        {
            // Insert encodes the caller's entity memo in place, so reusing that object for another
            // insert would encode it again.
            entity.memo = CommonOperation.SetBase64_string(entity.memo);
            string jsonParameters = jsonOperation.GetJson(entity);

            var url = URLManager.URL_MorningCheck;
            var rep = HTTPSManager.Upload(url, jsonParameters);
        }
    }
}
