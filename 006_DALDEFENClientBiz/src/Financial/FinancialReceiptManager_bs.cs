/*
 * Reads and writes fee receipts on the server. Each item's reason is plain text in the client and
 * Base64 on the wire: Get_List decodes reasons after deserializing, and Insert encodes them before
 * serializing. Delete removes a receipt by id.
 */
using System.Collections.Generic;
using DALDEFEN.ClientBiz;
using DALDEFEN.ClientBiz.HttpR;
using Interface.Persistence;
using VELLENO.Common;
using Newtonsoft.Json;


namespace DALDEFEN.ClientBiz.Financial
{
    public class FinancialReceiptManager_bs
    {
        /// <summary>
        /// 获取
        /// </summary>
        public static List<Interface.Persistence.FinancialReceipt_bs> Get_List()
        {
            string url = URLManager.URL_FinancialReceipt + AppConst.mostClause;

            string res = HTTPSManager.Get(url);
            List<Interface.Persistence.FinancialReceipt_bs> lst_entity = (List<Interface.Persistence.FinancialReceipt_bs>)JsonConvert.DeserializeObject(res, typeof(List<Interface.Persistence.FinancialReceipt_bs>));
          
            foreach (Interface.Persistence.FinancialReceipt_bs receipt in lst_entity)
            {
                foreach(Interface.Persistence.FinancialReceiptItem_bs reiptem in receipt.items)
                {
                    // Decodes in place on the deserialized items, so callers receive readable
                    // reasons.
                    reiptem.reason = CommonOperation.GetBase64_string(reiptem.reason);
                }
            }
            return lst_entity;
        }

        public static void Delete(string id)
        {
            string url = URLManager.URL_FinancialReceipt + "/" + id;
            string result = HTTPSManager.Delete(url);
        }


        public static void Insert(Interface.Persistence.FinancialReceipt_bs entity)
        {
            foreach(Interface.Persistence.FinancialReceiptItem_bs reiptem in entity.items)
            {
                // Encodes the caller's own items, so after Insert the passed entity holds encoded
                // reasons. Inserting the same entity again would encode them twice.
                reiptem.reason = CommonOperation.SetBase64_string(reiptem.reason);
            }
            string json = jsonOperation.GetJson(entity);
            string url = URLManager.URL_FinancialReceipt;
            string result = HTTPSManager.Upload(url, json);
        }
    }
}
