/*
 * Wraps the stocking records of one warehouse in read, delete, insert and update calls.
 * URL_Stocking is a format string whose {0} receives the warehouse ID. Single reads, deletes and
 * updates add the entity ID as a path segment, and inserts post to the collection. The responses
 * to delete, insert and update are not examined, so failures that do not throw go unnoticed.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Interface.Persistence;
using VELLENO.Common;
using DALDEFEN.ClientBiz.HttpR;
namespace DALDEFEN.ClientBiz.Warehousing
{
    public class StockingManager_bs
    {
        public static List<Stocking_bs> Get_List(string warehouseID)
        {
            string URL = String.Format(URLManager.URL_Stocking, warehouseID) + AppConst.mostClause;
            string Json = HTTPSManager.Get(URL);
            List<Stocking_bs>  result = (List<Stocking_bs>)JsonConvert.DeserializeObject(Json, typeof(List<Stocking_bs>));
            return result;
        }
        public static Stocking_bs Get_Single(string warehouseID,string entityID)
        {
            string URL = String.Format(URLManager.URL_Stocking, warehouseID) +"/"+entityID;
            string Json = HTTPSManager.Get(URL);
            Stocking_bs result = (Stocking_bs)JsonConvert.DeserializeObject(Json, typeof(Stocking_bs));
            return result;
        }
        public static void Delete(string warehouseID,string id)
        {
            string URL = String.Format(URLManager.URL_Stocking, warehouseID) + "/" + id;
            string result = HTTPSManager.Delete(URL);
        }
        public static void Insert(string warehouseID, Stocking_bs entity)
        {
            string data = jsonOperation.GetJson(entity);
            string url = String.Format(URLManager.URL_Stocking, warehouseID);
            string retVal = HTTPSManager.Upload(url, data);
        }
        public static void Update(string warehouseID, Stocking_bs entity)
        {
            string data = jsonOperation.GetJson(entity);
            // The update URL is built from entity.id, so that id must already be set.
            string url = String.Format(URLManager.URL_Stocking, warehouseID) + "/" + entity.id;
            string retVal = HTTPSManager.Upload(url, data);
        }
    }
}
