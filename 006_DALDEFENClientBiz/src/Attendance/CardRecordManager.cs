/*
 * Fetches the error card records with one GET to the error-card-check URL plus the shared
 * result-limit clause, and deserializes the JSON reply straight into a list.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

using Interface.Persistence;
using DALDEFEN.ClientBiz.HttpR;
using VELLENO.Common;

namespace DALDEFEN.ClientBiz.Attendance
{
    public class CardRecordManager
    {
        public static List<CardRecord_bs> Get_List_Error()
        {
            string retStr = HTTPSManager.Get(URLManager.URL_ErrorCardCheck + AppConst.mostClause);
            List<CardRecord_bs> _List = (List<CardRecord_bs>)JsonConvert.DeserializeObject(retStr, typeof(List<CardRecord_bs>));

            return _List;
        }
    }
}
