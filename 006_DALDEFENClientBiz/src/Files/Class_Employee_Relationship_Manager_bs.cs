/*
 * Reads and writes class-to-staff relationship records over HTTP with JSON bodies. The list comes
 * from the base URL. Inserts go to that URL and updates go to it with the record id appended; the
 * responses to both are not used.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using VELLENO.Common;
using DALDEFEN.ClientBiz.HttpR;
using Newtonsoft.Json;
using Interface.Persistence;

namespace DALDEFEN.ClientBiz.Files
{
    /// <summary>
    /// 班级对应教职工
    /// </summary>
    public class Class_Employee_Relationship_Manager_bs
    {
        public static List<class_teacher_relationship_bs> Get_List()
        {
            string url = URLManager.URL_Class_Relationship;
            string json = HTTPSManager.Get(url);

            var list = JsonConvert.DeserializeObject<List<class_teacher_relationship_bs>>(json);
            return list;
        }

        public static void Insert(class_teacher_relationship_bs entity)
        {
            string jsonParameters = jsonOperation.GetJson(entity);

            var url = URLManager.URL_Class_Relationship;
            var rep = HTTPSManager.Upload(url, jsonParameters);
        }

        public static void Update(class_teacher_relationship_bs entity)
        {
            string jsonParameters = jsonOperation.GetJson(entity);

            // The id is appended as given, so an empty id targets the base URL followed by a
            // slash.
            string url = URLManager.URL_Class_Relationship + "/" + entity.id;
            string rep = HTTPSManager.Upload(url, jsonParameters);
        }
    }
}
