/*
 * Reads, deletes, creates and updates warehouses through the warehouse endpoint. Memos are Base64
 * on the server: Get_List decodes each one, while Insert and Update encode only the serialized
 * request body. Server responses to writes are not examined.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Interface.Persistence;
using VELLENO.Common;
using DALDEFEN.ClientBiz.HttpR;
namespace DALDEFEN.ClientBiz.Warehousing
{
    public class WarehouseManager_bs
    {
        public static List<Warehouse_bs> Get_List()
        {
            string URL = URLManager.URL_Warehouse + AppConst.mostClause;
            string Json = HTTPSManager.Get(URL);
            List<Warehouse_bs> result = (List<Warehouse_bs>)JsonConvert.DeserializeObject(Json, typeof(List<Warehouse_bs>));
            foreach (Warehouse_bs w in result) {
                w.memo = CommonOperation.GetBase64_string(w.memo);
            }
            return result;
        }
        /// <summary>
        /// The delete response is ignored.
        /// </summary>
        public static void Delete(string id)
        {
            string URL = URLManager.URL_Warehouse + "/" + id;
            string result = HTTPSManager.Delete(URL);
        }
        public static void Insert(Warehouse_bs entity)
        {
            // The memo is encoded only for the request; the entity keeps its plain memo.
            string memo = entity.memo;
            entity.memo = CommonOperation.SetBase64_string(memo);
            string data = jsonOperation.GetJson(entity);
            entity.memo = memo;
            string url = URLManager.URL_Warehouse;
            string retVal = HTTPSManager.Upload(url, data); 
        }
        public static void Update(Warehouse_bs entity)
        {
            // As in Insert, the plain memo is restored before the request is sent, so the entity
            // keeps its plain memo even if the upload throws.
            string memo = entity.memo;
            entity.memo = CommonOperation.SetBase64_string(memo);
            string data = jsonOperation.GetJson(entity);
            entity.memo = memo;
            string url = URLManager.URL_Warehouse + "/" + entity.id;
            string retVal = HTTPSManager.Upload(url, data); 
        }
    }
}
