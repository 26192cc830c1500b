/*
 * Handles visitor records over HTTP. The list comes from the base URL plus AppConst.mostClause, a
 * delete goes to the base URL plus "/" and the id, an insert posts to the base URL, and an update
 * posts to the base URL plus "/" and entity.id. Request bodies come from jsonOperation.GetJson,
 * and only Get_List reads the response.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;
using Interface.Persistence;
using VELLENO.Common;
using DALDEFEN.ClientBiz.HttpR;

namespace DALDEFEN.ClientBiz.FrontDesk
{
    public class VisitorManager
    {

        public static List<VisitorInfo> Get_List()
        {
            string html = HTTPSManager.Get(URLManager.URL_Visitor + AppConst.mostClause);
            List<VisitorInfo> list = (List<VisitorInfo>)JsonConvert.DeserializeObject(html, typeof(List<VisitorInfo>));
            return list;
        }

        public static void Delete(string id)
        {
            string url = URLManager.URL_Visitor + "/" + id;
            string html = HTTPSManager.Delete(url);
        }

        public static void Insert(VisitorInfo entity)
        {
            string json = jsonOperation.GetJson(entity);
            string url = URLManager.URL_Visitor;
            string html = HTTPSManager.Upload(url, json);
        }

        public static void Update(VisitorInfo entity)
        {
            string json = jsonOperation.GetJson(entity);
            // Insert and Update both use HTTPSManager.Upload; the only difference is that Update
            // appends the record's id to the URL.
            string url = URLManager.URL_Visitor + "/" + entity.id;
            string html = HTTPSManager.Upload(url, json);
        }
    }
}
