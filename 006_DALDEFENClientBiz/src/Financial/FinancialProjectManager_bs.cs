/*
 * Lists, deletes, inserts and updates fee items through HTTP calls. The memo text is
 * Base64-encoded before sending and decoded after reading, so listed items carry plain memo text.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using VELLENO.Common;
using DALDEFEN.ClientBiz.HttpR;
using Newtonsoft.Json;
using Interface.Persistence;

namespace DALDEFEN.ClientBiz.Financial
{
    /// <summary>
    /// 费用事项
    /// </summary>
    public class FinancialProjectManager_bs
    {
        public static List<FinancialProject_bs> Get_List()
        {
            string url = URLManager.URL_FinancialProject + AppConst.mostClause;
            string json = HTTPSManager.Get(url);

            var list = JsonConvert.DeserializeObject<List<FinancialProject_bs>>(json);
            foreach (var item in list)
            {
                item.memo = CommonOperation.GetBase64_string(item.memo);
            }

            return list;
        }

        public static void Delete(string id)
        {
            // The id is joined to the base URL as a path segment, as Update does with entity.id.
            string url = URLManager.URL_FinancialProject + "/" + id;
            string rep = HTTPSManager.Delete(url);
        }

        public static void Insert(FinancialProject_bs entity)
        {
            // The passed entity is changed in place, so after Insert or Update its memo holds the
            // encoded text; sending the same object again would encode it twice.
            entity.memo = CommonOperation.SetBase64_string(entity.memo);
            string jsonParameters = jsonOperation.GetJson(entity);

            var url = URLManager.URL_FinancialProject;
            var rep = HTTPSManager.Upload(url, jsonParameters);
        }

        public static void Update(FinancialProject_bs entity)
        {
            entity.memo = CommonOperation.SetBase64_string(entity.memo);
            string jsonParameters = jsonOperation.GetJson(entity);

            string url = URLManager.URL_FinancialProject + "/" + entity.id;
            string rep = HTTPSManager.Upload(url, jsonParameters);
        }
    }
}
