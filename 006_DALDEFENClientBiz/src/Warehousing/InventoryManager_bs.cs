/*
 * Performs warehouse stock-count (Inventory) operations against a remote HTTP service. Every URL
 * starts from URLManager.URL_Inventory formatted with the warehouse ID, so records are scoped per
 * warehouse. Delete and update append "/" plus a record id, and the list query appends mostClause.
 * Entities are serialized with jsonOperation and sent through HTTPSManager.Upload, while the list
 * response is deserialized with Newtonsoft.Json.
 */
using Interface.Persistence;
using DALDEFEN.ClientBiz.HttpR;
using System.Collections.Generic;

namespace DALDEFEN.ClientBiz.Warehousing
{
    public class InventoryManager_bs
    {
        /// <summary>
        /// 获取仓库盘点列表
        /// </summary>
        /// <param name="warehouseID"></param>
        /// <returns></returns>
        public static List<Inventory> Get_List(string warehouseID)
        {
            #region url
            string web_url = string.Format(URLManager.URL_Inventory, warehouseID) + VELLENO.Common.AppConst.mostClause;
            #endregion
            string resp = HTTPSManager.Get(web_url);
            List<Inventory> _list = (List<Inventory>)Newtonsoft.Json.JsonConvert.DeserializeObject(resp, typeof(List<Inventory>));
            return _list;
        }

        /// <summary>
        /// 删除盘点记录
        /// </summary>
        /// <param name="warehouseID"></param>
        /// <param name="id"></param>
        public static void Delete(string warehouseID, string id)
        {
            #region Init
            // For warehouseID "W1" and id "5", the request goes to the base URL formatted with
            // "W1", followed by "/5".
            string web_url = string.Format(URLManager.URL_Inventory, warehouseID) + "/" + id;
            #endregion
            HTTPSManager.Delete(web_url);
        }

        /// <summary>
        ///  插入盘点记录
        /// </summary>
        /// <param name="entity"></param>
        public static void Insert(string warehouseID, Inventory entity)
        {
            string json = jsonOperation.GetJson(entity);
            #region URL
            string web_url = string.Format(URLManager.URL_Inventory, warehouseID);
            #endregion
            string response = HTTPSManager.Upload(web_url, json);
        }

        /// <summary>
        /// 修改盘点记录
        /// </summary>
        /// <param name="entity"></param>
        public static void Update(string warehouseID, Inventory entity)
        {
            string json = jsonOperation.GetJson(entity);
            #region URL
            // Update uses Upload just like Insert, and only the trailing "/" plus entity.id
            // selects the record to change, so entity.id must be set.
            string web_url = string.Format(URLManager.URL_Inventory, warehouseID) + "/" + entity.id;
            #endregion
            string response = HTTPSManager.Upload(web_url, json);
        }
    }
}
