using System.Data;

namespace DALDEFEN.ClientBiz
{
    /// <summary>
    /// 本地膳食表（食物类型、年级、菜谱、营养素、菜谱配料关系）的表结构，
    /// 菜谱与营养素由 CommonBiz.InitMenu_Nutrition 从服务器合并进来
    /// </summary>
    public class FakeDiet
    {
        public static DataTable GetTableFoodType()
        {
            return NewTable("SysNO", "ParentID", "TypeName");
        }

        public static DataTable GetTableGrade()
        {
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
                dt.Columns.Add(column, typeof(string));
            }
            return dt;
        }
    }
}
