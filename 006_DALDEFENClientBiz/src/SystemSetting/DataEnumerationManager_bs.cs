/*
 * Keeps the school's data enumerations, named entries grouped by a type string, in step with the
 * server through URLManager.URL_DataEnumeration and HTTPSManager. Get_List loads every entry into
 * total_list. The EmployeeGroup and VisitReason getters each reload that list, filter it by type
 * and cache the result in their own static list. InitEnum relies on those getters to seed default
 * entries of each type when the server returns none.
 */
namespace DALDEFEN.ClientBiz.SystemSetting
{
    using VELLENO.Common;
    using Interface.Persistence;
    using Newtonsoft.Json;
    using DALDEFEN.ClientBiz.HttpR;
    using System.Collections.Generic;

    public class DataEnumerationManager_bs
    {
        /// <summary>
        /// These type strings both filter fetched entries and tag seeded ones, so changing one
        /// leaves entries already on the server unmatched.
        /// </summary>
        public static readonly string type_EmployeeGroup = "EmployeeGroup";
        public static readonly string type_VisitReason = "VisitReason";
        public static List<DataEnumeration_bs> total_list = new List<DataEnumeration_bs>();

        public static List<DataEnumeration_bs> data_enumeration_EmployeeGroup = new List<DataEnumeration_bs>();
        public static List<DataEnumeration_bs> data_enumeration_VisitReason = new List<DataEnumeration_bs>();

        /// <summary>
        /// Performs a GET with AppConst.mostClause appended to the URL, deserializes the JSON array
        /// and replaces total_list with it on every call.
        /// </summary>
        private static List<DataEnumeration_bs> Get_List()
        {
            string url = URLManager.URL_DataEnumeration + AppConst.mostClause;
            string strRet = HTTPSManager.Get(url);
            List<DataEnumeration_bs> list = (List<DataEnumeration_bs>)JsonConvert.DeserializeObject(strRet, typeof(List<DataEnumeration_bs>));
            total_list = list;
            return total_list;
        }

        /// <summary>
        /// Sends a DELETE to the collection URL plus "/" and the id. The response is not read.
        /// </summary>
        public static void Delete(string id)
        {
            string url = URLManager.URL_DataEnumeration + "/" + id;
            string strRet = HTTPSManager.Delete(url);
        }

        /// <summary>
        /// Insert posts the entity's JSON to the collection URL, while Update sends it through the
        /// same Upload call to the URL ending in "/" plus the entity's id.
        /// </summary>
        public static void Insert(DataEnumeration_bs entity)
        {
            string json = jsonOperation.GetJson(entity);
            string url = URLManager.URL_DataEnumeration;
            string strRet = HTTPSManager.Upload(url, json);
        }

        public static void Update(DataEnumeration_bs entity)
        {
            string json = jsonOperation.GetJson(entity);
            string url = URLManager.URL_DataEnumeration + "/" + entity.id;
            string strRet = HTTPSManager.Upload(url, json);
        }

        /// <summary>
        /// Every call makes a new request instead of using total_list. It keeps entries whose type
        /// equals "EmployeeGroup" exactly, with case counting, and overwrites the cached group
        /// list.
        /// </summary>
        public static List<DataEnumeration_bs> Get_List_EmployeeGroup()
        {
            List<DataEnumeration_bs> list = Get_List();
            List<DataEnumeration_bs> list2 = new List<DataEnumeration_bs>();
            foreach (DataEnumeration_bs e in list)
            {
                
                if (e.type == type_EmployeeGroup)
                {
                    list2.Add(e);
                }
            }
            data_enumeration_EmployeeGroup = list2;
            return data_enumeration_EmployeeGroup;
        }
        /// <summary>
        /// Same steps as Get_List_EmployeeGroup, but filtering on "VisitReason" and caching into
        /// data_enumeration_VisitReason.
        /// </summary>
        public static List<DataEnumeration_bs> Get_List_VisitReason()
        {
            List<DataEnumeration_bs> list = Get_List();
            List<DataEnumeration_bs> list2 = new List<DataEnumeration_bs>();
            foreach (DataEnumeration_bs e in list)
            {

                if (e.type == type_VisitReason)
                {
                    list2.Add(e);
                }
            }
            data_enumeration_VisitReason = list2;
            return data_enumeration_VisitReason;
        }



        /// <summary>
        /// Seeds each type separately, and only when its filtered list is empty, so once the server
        /// returns entries of a type, later calls add nothing for it. Each new entry gets the
        /// school id, its type, the current timestamp and "id" on IgnoreList.
        /// </summary>
        public static void InitEnum()
        {
            //初始化 EmployeeGroup
            if (Get_List_EmployeeGroup().Count == 0)
            {
                // The default employee groups are teacher, staff and infirmary, and they are sent
                // in reverse order, infirmary first.
                DataEnumeration_bs t1 = new DataEnumeration_bs();
                t1.name = "教师";
                t1.school_id = URLManager.SchoolID;
                t1.type = type_EmployeeGroup;
                t1.created_at = CommonOperation.GetTimeStamp();
                t1.IgnoreList.Add("id");

                DataEnumeration_bs t2 = new DataEnumeration_bs();
                t2.name = "职工";
                t2.school_id = URLManager.SchoolID;
                t2.type = type_EmployeeGroup;
                t2.created_at = CommonOperation.GetTimeStamp();
                t2.IgnoreList.Add("id");

                DataEnumeration_bs t3 = new DataEnumeration_bs();
                t3.name = "医务室";
                t3.school_id = URLManager.SchoolID;
                t3.type = type_EmployeeGroup;
                t3.created_at = CommonOperation.GetTimeStamp();
                t3.IgnoreList.Add("id");

                Insert(t3);
                Insert(t2);
                Insert(t1);
           
            }
            //初始化 VisitReason

            if (Get_List_VisitReason().Count == 0)
            {
                // The default visit reasons are document delivery, official visit, safety
                // inspection and other, and they are also sent with the last-created one first.
                DataEnumeration_bs t1 = new DataEnumeration_bs();
                t1.name = "送文件资料";
                t1.school_id = URLManager.SchoolID;
                t1.type = type_VisitReason;
                t1.created_at = CommonOperation.GetTimeStamp();
                t1.IgnoreList.Add("id");

                DataEnumeration_bs t2 = new DataEnumeration_bs();
                t2.name = "公务来访";
                t2.school_id = URLManager.SchoolID;
                t2.type = type_VisitReason;
                t2.created_at = CommonOperation.GetTimeStamp();
                t2.IgnoreList.Add("id");

                DataEnumeration_bs t3 = new DataEnumeration_bs();
                t3.name = "安全检查";
                t3.school_id = URLManager.SchoolID;
                t3.type = type_VisitReason;
                t3.created_at = CommonOperation.GetTimeStamp();
                t3.IgnoreList.Add("id");

                DataEnumeration_bs t4 = new DataEnumeration_bs();
                t4.name = "其他";
                t4.school_id = URLManager.SchoolID;
                t4.type = type_VisitReason;
                t4.created_at = CommonOperation.GetTimeStamp();
                t4.IgnoreList.Add("id");
                
                Insert(t4);
                Insert(t3);
                Insert(t2);
                Insert(t1);

            }

            
          
        }
    }
}
