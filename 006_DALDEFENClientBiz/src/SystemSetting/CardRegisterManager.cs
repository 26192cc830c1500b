/*
 * Checks whether a card number is registered by querying the card endpoint with "?q=" plus the
 * number. It returns true when the returned list is not empty. Any exception, from the request or
 * from parsing, is logged and reported as false.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Interface.Persistence;
using VELLENO.Common;
using DALDEFEN.ClientBiz.HttpR;
namespace DALDEFEN.ClientBiz.SystemSetting
{
    public class CardRegisterManager
    {
        public static bool Check(string CardNumber)
        {
            try
            {
                string URL = URLManager.URL_Card+"?q="+CardNumber;
                string Json = HTTPSManager.Get(URL);
                List<CardRegister> CardList = (List<CardRegister>)JsonConvert.DeserializeObject(Json, typeof(List<CardRegister>));
                if(CardList.Count == 0){
                    return false;
                } return true;
            }
            catch (Exception ex)
            {
                LogManager.WriteLog(ex);
                return false;
            }
        }
    }
}
