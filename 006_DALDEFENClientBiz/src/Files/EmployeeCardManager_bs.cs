/*
 * Reads and writes staff card records on the server. Card_Operation takes the current record, or
 * null, together with the card number typed in, and turns them into an insert, an update, a delete
 * or nothing.
 */
using VELLENO.Common;
using Interface.Persistence;
using Newtonsoft.Json;
using DALDEFEN.ClientBiz.HttpR;
using System;
using System.Collections.Generic;

namespace DALDEFEN.ClientBiz.Files
{
    public class EmployeeCardManager_bs
    {
        public static List<EmployeeCard_bs> Get_List()
        {
            string httpResult = HTTPSManager.Get(URLManager.URL_Employee_Card + AppConst.mostClause);
            List<EmployeeCard_bs> all = (List<EmployeeCard_bs>)JsonConvert.DeserializeObject(httpResult, typeof(List<EmployeeCard_bs>));
            return all;
        }

        public static void Delete(long id)
        {
            string url = URLManager.URL_Employee_Card + "/" + id;
            string httpResult = HTTPSManager.Delete(url);
        }

        #region 增删
        static void Insert(EmployeeCard_bs entity)
        {
            string upStr = jsonOperation.GetJson(entity);

            string uploadUrl = URLManager.URL_Employee_Card;
            string httpResult = HTTPSManager.Upload(uploadUrl, upStr);
            // A null result from Upload is only written to the log, together with the URL and the
            // JSON sent; nothing is thrown to the caller.
            if (httpResult == null)
            {
                LogManager.WriteLog("返回值null" +Environment.NewLine+Environment.NewLine
                     +uploadUrl + Environment.NewLine + Environment.NewLine + upStr);
            }
        }

        public static void Update(EmployeeCard_bs entity)
        {
            string strJson = jsonOperation.GetJson(entity);

            string uploadUrl = URLManager.URL_Employee_Card+"/"+entity.id;
            string httpResult = HTTPSManager.Upload(uploadUrl, strJson);
        }

        public static void Card_Operation(EmployeeCard_bs entity, long employee_id, string newCardNumber)
        {
            // A null entity with an empty number does nothing, and a null entity with a number
            // inserts a new card. An existing entity with an empty number is deleted by id, and
            // one with a number is updated with it. newCardNumber must not be null, because its
            // Length is read.
            if (entity == null)
            {
                if (newCardNumber.Length > 0)
                {
                    EmployeeCard_bs Insert_entity = new EmployeeCard_bs();
                    Insert_entity.card = newCardNumber;
                    Insert_entity.employee_id = employee_id;
                    Insert_entity.school_id = URLManager.SchoolID;
                    Insert_entity.updated_at = CommonOperation.GetTimeStamp();
                    // The new record has no id yet, so "id" is put in its ignore list before it is
                    // serialized.
                    Insert_entity.IgnoreList.Add("id");
                    Insert(Insert_entity);
                }
            }
            else
            {
                if (newCardNumber.Length == 0)
                {
                    Delete(entity.id);
                }
                else
                {
                    entity.card = newCardNumber;
                    Update(entity);
                }
            }
        }
        #endregion
    }
}
