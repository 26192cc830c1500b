/*
 * Lists, deletes, adds and updates goods of one warehouse. URLManager.URL_Goods is a format string
 * whose {0} takes the warehouse id. memo is kept Base64-encoded on the server: it is decoded after
 * reading and encoded only while the JSON is built for a write.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

using Interface.Persistence;
using DALDEFEN.ClientBiz.HttpR;
using VELLENO.Common;

namespace DALDEFEN.ClientBiz.Warehousing
{
    public class GoodsManager_bs
    {
        public static List<Goods> Get_List(string warehouseID)
        {
            string url = string.Format(URLManager.URL_Goods, warehouseID) + AppConst.mostClause;
            string jsonString = HTTPSManager.Get(url);
            List<Goods> _List = (List<Goods>)JsonConvert.DeserializeObject(jsonString, typeof(List<Goods>));

            foreach (Goods item in _List)
            {
                // Each memo is decoded in place before the list is returned.
                item.memo = CommonOperation.GetBase64_string(item.memo);
            }

            return _List;
        }

        public static void Delete(string warehouseID, string id)
        {
            // A single item's URL is the warehouse's goods URL followed by "/" and the item id.
            string url = string.Format(URLManager.URL_Goods, warehouseID) + "/" + id;
            string json = HTTPSManager.Delete(url);
        }

        public static void Insert(string warehouseID, Goods entity)
        {
            // Encodes the memo for the request only; the caller's object keeps the plain text afterwards.
            string memo = entity.memo;
            entity.memo = CommonOperation.SetBase64_string(memo);
            string jsonString = jsonOperation.GetJson(entity);
            entity.memo = memo;
            string url = string.Format(URLManager.URL_Goods, warehouseID);
            string json = HTTPSManager.Upload(url, jsonString);
        }

        public static void Update(string warehouseID, Goods entity)
        {
            // Same encode-and-restore step as in Insert, so the entity's memo stays plain text for
            // the caller.
            string memo = entity.memo;
            entity.memo = CommonOperation.SetBase64_string(memo);
            string jsonString = jsonOperation.GetJson(entity);
            entity.memo = memo;
            // Update posts to the item's own URL, while Insert posts to the warehouse's goods URL.
            string url = string.Format(URLManager.URL_Goods, warehouseID) + "/" + entity.id;
            string json = HTTPSManager.Upload(url, jsonString);
        }
    }
}
