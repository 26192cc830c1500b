/*
 * Builds the local diet tables as DataTables whose columns are all string-typed. Each public
 * method goes through NewTable, so every call returns a new, independent table. Only the food-type
 * table comes with rows: five types, all under the root "0". The others start empty and take their
 * rows from the caller.
 */
using System.Data;

namespace DALDEFEN.ClientBiz
{
    /// <summary>
    /// 本地膳食表（食物类型、年级、菜谱、营养素、菜谱配料关系）的表结构，
    /// 菜谱与营养素由 CommonBiz.InitMenu_Nutrition 从服务器合并进来
    /// </summary>
    public class FakeDiet
    {
        /// <summary>
        /// 食物类型：根为 "0"，食材食谱的食材和菜谱都挂在这些类型下
        /// </summary>
        public static DataTable GetTableFoodType()
        {
            DataTable dt = NewTable("SysNO", "ParentID", "TypeName");
            // Row values are positional and follow the column order given to NewTable: SysNO,
            // ParentID, TypeName.
            dt.Rows.Add("1", "0", "谷薯类");
            dt.Rows.Add("2", "0", "蔬菜水果类");
            dt.Rows.Add("3", "0", "肉蛋奶豆类");
            dt.Rows.Add("4", "0", "油脂调料类");
            dt.Rows.Add("5", "0", "菜肴");
            return dt;
        }

        public static DataTable GetTableGrade()
        {
            // The grade table has only its key column, so rows hold nothing but a SysNO.
            return NewTable("SysNO");
        }

        public static DataTable GetTableMenu()
        {
            return NewTable("SysNO", "FoodTypeSysNO", "Name", "Weight", "Step", "Property", "Tips", "server_id", "store_type");
        }

        public static DataTable GetTableNutrition()
        {
            return NewTable("SysNO", "FoodTypeSysNO", "Name", "AliasName", "Weight", "AvailableWeight", "Calorie", "Protein", "Fat",
                "Carbohydrate", "Ash", "Carotine", "Fibre", "Cholesterol", "VA", "VC", "VD", "VE", "VB1", "VB2", "VB3", "VB9",
                "Ca", "P", "K", "Na", "Mg", "Fe", "Zn", "Se", "Cu", "Mn", "server_id", "store_type");
        }

        public static DataTable GetTableRelationship()
        {
            // Each link row pairs a menu SysNO with a nutrition SysNO and a weight. All values are
            // strings, so readers must parse Weight before doing any arithmetic.
            return NewTable("SysNO", "MenuSysNO", "NutritionSysNO", "Weight", "preview_id");
        }

        /// <summary>
        /// 各列均为字符串列
        /// </summary>
        private static DataTable NewTable(params string[] columns)
        {
            DataTable dt = new DataTable();
            foreach (string column in columns)
            {
                // Because every column is typeof(string), numeric fields such as Weight or Calorie
                // hold text. Sorting or summing them needs an explicit conversion, since "10"
                // sorts before "9".
                dt.Columns.Add(column, typeof(string));
            }
            return dt;
        }
    }
}
