/*
 * Keeps class records in step between the server and the shared cache Total._ClassList. Reading
 * fetches the list from the server and leaves the cache alone. Delete, insert and update call the
 * server first and then patch the cache, so the client's view matches without a reload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Interface.Persistence;
using System.Runtime.Serialization.Json;
using VELLENO.Common;
using DALDEFEN.ClientBiz.HttpR;

namespace DALDEFEN.ClientBiz.Files
{
    public class ClassInfoManager_bs
    {
        public static List<ClassInfo_ID> GetClassInfo_List()
        {
            // The list URL gets AppConst.mostClause appended, and the response body is parsed as a
            // JSON array of classes.
            string Html = HTTPSManager.Get(URLManager.URL_Class_Get + AppConst.mostClause);
            List<ClassInfo_ID> list = (List<ClassInfo_ID>)JsonConvert.DeserializeObject(Html, typeof(List<ClassInfo_ID>));

            return list;
        }

        public static void DeleteClassInfo(long classID)
        {
            // The id is appended directly to URL_Class_Post; no separator is added here.
            string url = URLManager.URL_Class_Post + classID.ToString();
            string Html = HTTPSManager.Delete(url);

            // Only the first cached entry with this id is removed; if none is cached, the cache is
            // left unchanged.
            List<ClassInfo_ID> todelete = Total._ClassList.Where(c => c.class_id == classID).ToList();
            if (todelete.Count > 0)
            {
                Total._ClassList.Remove(todelete[0]);
            }
        }

        public static void InsertClassInfo(ClassInfo_NoID cls)
        {
            string postStudent = JsonConvert.SerializeObject(cls);
            string url = URLManager.URL_Class_Get;
            string html = HTTPSManager.Upload(url, postStudent);
            // The server's reply is parsed back, so the cache gets the object the server returns,
            // such as one carrying its class_id, not the object that was sent.
            ClassInfo_ID CLS = (ClassInfo_ID)JsonConvert.DeserializeObject(html, typeof(ClassInfo_ID));
            Total._ClassList.Add(CLS);
        }

        public static void UpdateClassInfo(ClassInfo_ID cls)
        {
            string postStudent = JsonConvert.SerializeObject(cls, Newtonsoft.Json.Formatting.None);
            string url = URLManager.URL_Class_Get;
            string html = HTTPSManager.Upload(url, postStudent);
            ClassInfo_ID CLS = (ClassInfo_ID)JsonConvert.DeserializeObject(html, typeof(ClassInfo_ID));

            // The first cached entry with the same class_id is replaced at its index by the
            // server's reply; a class that is not cached is not added.
            List<ClassInfo_ID> toUpdate = Total._ClassList.Where(t => t.class_id == cls.class_id).ToList();
            if (toUpdate.Count > 0)
            {
                Total._ClassList[Total._ClassList.IndexOf(toUpdate[0])] = CLS;
            }
        }
    }
}
