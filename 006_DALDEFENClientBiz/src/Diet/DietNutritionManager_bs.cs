/*
 * Wraps the server's common-ingredient endpoint. Get_List fetches and deserializes the whole list,
 * which CommonBiz.InitMenu_Nutrition merges into the local tables. Delete removes one record by
 * id. Insert and Update both send the entity as JSON through HTTPSManager.Upload and differ only
 * in whether /id is appended to the address. Every address starts from
 * URLManager.URL_DietNutrition, so URLManager.InitURL2 must have run first. The replies to Delete,
 * Insert and Update are kept in a local and never returned.
 */
using System.Collections.Generic;
using VELLENO.Common;
using Newtonsoft.Json;

namespace DALDEFEN.ClientBiz.Diet
{
    public class DietNutritionManager_bs
    {
        public static List<Interface.Persistence.diet_nutrition_bs> Get_List()
        {
            // AppConst.mostClause is appended to the collection address unchanged.
            string url = HttpR.URLManager.URL_DietNutrition + AppConst.mostClause;

            string res = HttpR.HTTPSManager.Get(url);

            List<Interface.Persistence.diet_nutrition_bs> lst_entity = (List<Interface.Persistence.diet_nutrition_bs>)JsonConvert.DeserializeObject(res, typeof(List<Interface.Persistence.diet_nutrition_bs>));

            return lst_entity;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static void Delete(string id)
        {
            string url = HttpR.URLManager.URL_DietNutrition + "/" + id;

            string result = HttpR.HTTPSManager.Delete(url);


        }


        /// <summary>
        /// 插入
        /// </summary>
        public static void Insert(Interface.Persistence.diet_nutrition_bs entity)
        {
            string json = jsonOperation.GetJson(entity);

            string url = HttpR.URLManager.URL_DietNutrition;

            string result = HttpR.HTTPSManager.Upload(url, json);

        }


        /// <summary>
        /// 更新
        /// </summary>
        public static void Update(Interface.Persistence.diet_nutrition_bs entity)
        {
            string json = jsonOperation.GetJson(entity);

            string url = HttpR.URLManager.URL_DietNutrition + "/" + entity.id;

            string result = HttpR.HTTPSManager.Upload(url, json);
        }
    }
}
