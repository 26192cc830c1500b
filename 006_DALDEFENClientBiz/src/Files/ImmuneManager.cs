/*
 * Lists, deletes and posts immune records at the immune-record URL. description and memo travel
 * Base64-encoded: Get_List decodes them after reading, and Insert encodes them before posting.
 */
using System.Collections.Generic;
using Interface.Persistence;
using DALDEFEN.ClientBiz.HttpR;
using VELLENO.Common;
using Newtonsoft.Json;

namespace DALDEFEN.ClientBiz.Files
{
    public class ImmuneManager
    {
        public static List<ImmuneRecord_bs> Get_List()
        {
            string url = URLManager.URL_ImmuneRecord + AppConst.mostClause;
           
            string jsonString = HTTPSManager.Get(url);
            
            List<ImmuneRecord_bs> _List = (List<ImmuneRecord_bs>)JsonConvert.DeserializeObject(jsonString, typeof(List<ImmuneRecord_bs>));

            foreach (ImmuneRecord_bs item in _List)
            {
                // Decoding happens in place on each deserialized record, so callers receive plain
                // text.
                item.description = CommonOperation.GetBase64_string(item.description);
                item.memo = CommonOperation.GetBase64_string(item.memo);
            }
            return _List;
        }

        public static void Delete(string record_id)
        {
            string url = URLManager.URL_ImmuneRecord + "/" + record_id;
            string json = HTTPSManager.Delete(url);

        }

        public static void Insert(ImmuneRecord_bs entity)
        {
            // The caller's entity keeps the encoded text after this call, because the fields are
            // overwritten and not restored.
            entity.description = CommonOperation.SetBase64_string(entity.description);
            entity.memo = CommonOperation.SetBase64_string(entity.memo);

            string jsonString = jsonOperation.GetJson(entity);

            string url = URLManager.URL_ImmuneRecord;
            string json = HTTPSManager.Upload(url, jsonString);
        }
    }
}
