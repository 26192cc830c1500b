/*
 * Keeps food types, nutrition items, menus and menu-to-nutrition links in four shared DataTables
 * held as static members of DALDEFEN.ClientBiz.Total, and serves the diet screens from them. Read
 * methods look up rows with DataTable.Select string filters and copy the matches into cloned or
 * newly built tables, so editing a returned table leaves the shared data unchanged. Write methods
 * change the shared tables directly and call AcceptChanges at once, so rows keep no Added,
 * Modified or Deleted state. New keys come from the largest numeric SysNO plus one. Menu links are
 * only written through UpdateMenu, which replaces them all through InsertRelationship.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using DALDEFEN.ClientBiz;
using VELLENO.Interfaces.Persistence;
using VELLENO.Common;

namespace VELLENO.ClientBiz.Diet
{
    /// <summary>
    /// All members are static and keep no fields of their own; every call reads or edits the shared
    /// Total tables, so changes made through one method are visible to all the others at once.
    /// </summary>
    public class DietDefinitionManager
    {
        /// <summary>
        /// 根据类型获取后续的树结构
        /// </summary>
        public static DataTable GetGradeTree(string BaseSysNO)
        {
            // Clone copies only the column schema, so the result has the same columns as the food
            // type table and starts with no rows.
            DataTable dtOrign = DALDEFEN.ClientBiz.Total.dtFoodType_Fake.Clone();
            // Matches the direct children of BaseSysNO by comparing the ParentID text; the row for
            // BaseSysNO itself is never added to the result.
            DataRow[] temprows = DALDEFEN.ClientBiz.Total.dtFoodType_Fake.Select("ParentID = '" + BaseSysNO + "'");
            DataTable dtTemp;
            foreach (DataRow dr in temprows)
            {
                dtOrign.ImportRow(dr);
                // Depth-first: with children 2 and 3 under base 1, and child 4 under 2, rows come
                // out in the order 2, 4, 3. The recursion stops only at a SysNO with no children,
                // so ParentID links must not form a loop.
                dtTemp = GetGradeTree(dr["SysNO"].ToString().Trim());
                foreach (DataRow temprow in dtTemp.Rows)
                {
                    dtOrign.ImportRow(temprow);
                }
            }
            return dtOrign;
        }

        /// <summary>
        /// 初始化类型树结构
        /// </summary>
        public static void InitGrade(TreeView tvGrade, DataTable dt, string BaseSysNO)
        {
            // Any exception is passed to MsgManager.OnError and not rethrown; because Clear runs
            // first, a failure partway through can leave the tree empty.
            try
            {
                tvGrade.Nodes.Clear();
                TreeNode tn = new TreeNode();
                // The root has a fixed label and holds BaseSysNO in its Tag, which SetTreeNode
                // reads as the parent key for the first level.
                tn.Text = "食物类型";
                tn.Tag = BaseSysNO;
                SetTreeNode(tn, dt);
                tvGrade.Nodes.Add(tn);
                // Only the root is expanded, so just the first level of types shows until the user
                // opens deeper nodes.
                tvGrade.Nodes[0].Expand();
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        /// <summary>
        /// 递归设置TreeView树结构
        /// </summary>
        private static void SetTreeNode(TreeNode parent, DataTable dt)
        {
            // The parent's Tag must hold a non-null key; InitGrade sets it for the root and the
            // loop below sets it for every child.
            string strParent = parent.Tag.ToString();
            DataRow[] temprows = dt.Select("ParentID = '" + strParent + "'");
            foreach (DataRow dr in temprows)
            {
                TreeNode newNode = new TreeNode();
                newNode.Text = dr["TypeName"].ToString().Trim();
                // The trimmed SysNO stored here becomes the parent key when the recursive call
                // below looks for this node's children.
                newNode.Tag = dr["SysNO"].ToString().Trim();
                parent.Nodes.Add(newNode);
                SetTreeNode(newNode, dt);
            }
        }

        /// <summary>
        /// 根据类型获取对应的营养素
        /// </summary>
        public static DataTable GetNutritionList(string BaseSysNO)
        {
            // Only nutrition rows filed directly under this type are returned; rows under its
            // subtypes are not included (GetGradeTree lists the subtypes).
            DataRow[] temprows = DALDEFEN.ClientBiz.Total.dtNutrition_Fake.Select("FoodTypeSysNO = '" + BaseSysNO + "'");
            DataTable dt = DALDEFEN.ClientBiz.Total.dtNutrition_Fake.Clone();
            foreach (DataRow temprow in temprows)
            {
                dt.ImportRow(temprow);
            }
            return dt;
        }
        /// <summary>
        /// 获取类型下面的标准食谱
        /// </summary>
        public static DataTable GetMenuList(string BaseSysNO)
        {
            // Like GetNutritionList, this matches only menus filed directly under the given type
            // and not under its subtypes.
            DataRow[] temprows = DALDEFEN.ClientBiz.Total.dtMenu_Fake.Select("FoodTypeSysNO = '" + BaseSysNO + "'");
            DataTable dt = DALDEFEN.ClientBiz.Total.dtMenu_Fake.Clone();
            foreach (DataRow temprow in temprows)
            {
                dt.ImportRow(temprow);
            }
            return dt;
        }
        /// <summary>
        /// 获取类型下面的包括营养素的标准食谱
        /// </summary>
        public static DataTable GetMenuListWithNutrition(string BaseSysNO)
        {
            // Every column is a string, so numbers are copied as their trimmed text and missing
            // values are empty strings.
            DataTable dt = new DataTable();
            dt.Columns.Add("SysNO",typeof(string));
            dt.Columns.Add("Name",typeof(string));
            dt.Columns.Add("Weight",typeof(string));
            dt.Columns.Add("HasNutrition",typeof(string));
            dt.Columns.Add("Calorie",typeof(string));
            dt.Columns.Add("Fat",typeof(string));
            dt.Columns.Add("Protein",typeof(string));
            dt.Columns.Add("VA",typeof(string));
            dt.Columns.Add("VC",typeof(string));
            dt.Columns.Add("VE",typeof(string));
            dt.Columns.Add("Fe",typeof(string));
            dt.Columns.Add("Ca",typeof(string));
            dt.Columns.Add("Zn",typeof(string));
            DataRow[] temprows = DALDEFEN.ClientBiz.Total.dtMenu_Fake.Select("FoodTypeSysNO = '" + BaseSysNO + "'");
            foreach (DataRow menurow in temprows)
            {
                string Calorie = string.Empty;
                string Fat = string.Empty;
                string Protein = string.Empty;
                string VA = string.Empty;
                string VC = string.Empty;
                string VE = string.Empty;
                string Fe = string.Empty;
                string Ca = string.Empty;
                string Zn = string.Empty;
                // Finds the links for this menu; each link row names one nutrition item by
                // NutritionSysNO.
                DataRow[] temprowsRelationshipTable = DALDEFEN.ClientBiz.Total.dtRelationship_Fake.Select("MenuSysNO = '" + menurow["SysNO"].ToString().Trim() + "'");
                // A menu with no links still gives one row, with HasNutrition "0" and every
                // nutrient column empty.
                if (temprowsRelationshipTable.Length == 0)
                {
                    DataRow dr = dt.NewRow();
                    dr["SysNO"] = menurow["SysNO"].ToString();
                    dr["Name"] = menurow["Name"].ToString();
                    dr["Weight"] = menurow["Weight"].ToString();
                    dr["HasNutrition"] = "0";
                    dr["Calorie"] = string.Empty;
                    dr["Fat"] = string.Empty;
                    dr["Protein"] = string.Empty;
                    dr["VA"] = string.Empty;
                    dr["VC"] = string.Empty;
                    dr["VE"] = string.Empty;
                    dr["Fe"] = string.Empty;
                    dr["Ca"] = string.Empty;
                    dr["Zn"] = string.Empty;
                    dt.Rows.Add(dr);
                }
                else
                {
                    // One output row is made per linked item that exists, so a menu linked to
                    // three items shows three rows that repeat its SysNO, Name and Weight.
                    foreach (DataRow relationshiprow in temprowsRelationshipTable)
                    {
                        DataRow[] temprowsNutrition = DALDEFEN.ClientBiz.Total.dtNutrition_Fake.Select("SysNO = '" + relationshiprow["NutritionSysNO"].ToString().Trim() + "'");
                        // Links to a nutrition SysNO that no longer exists are skipped; if every
                        // link is skipped, the menu gives no row at all, not even the HasNutrition
                        // "0" row.
                        if (temprowsNutrition.Length == 0)
                        {
                            continue;
                        }
                        // The nutrient values are copied from the nutrition row as stored; the
                        // Weight on the link row is not used to scale them.
                        Calorie = temprowsNutrition[0]["Calorie"].ToString().Trim();
                        Fat = temprowsNutrition[0]["Fat"].ToString().Trim();
                        Protein = temprowsNutrition[0]["Protein"].ToString().Trim();
                        VA = temprowsNutrition[0]["VA"].ToString().Trim();
                        VC = temprowsNutrition[0]["VC"].ToString().Trim();
                        VE = temprowsNutrition[0]["VE"].ToString().Trim();
                        Fe = temprowsNutrition[0]["Fe"].ToString().Trim();
                        Ca = temprowsNutrition[0]["Ca"].ToString().Trim();
                        Zn = temprowsNutrition[0]["Zn"].ToString().Trim();
                        DataRow dr = dt.NewRow();
                        dr["SysNO"] = menurow["SysNO"].ToString();
                        dr["Name"] = menurow["Name"].ToString();
                        dr["Weight"] = menurow["Weight"].ToString();
                        dr["HasNutrition"] = "1";
                        dr["Calorie"] = Calorie;
                        dr["Fat"] = Fat;
                        dr["Protein"] = Protein;
                        dr["VA"] = VA;
                        dr["VC"] = VC;
                        dr["VE"] = VE;
                        dr["Fe"] = Fe;
                        dr["Ca"] = Ca;
                        dr["Zn"] = Zn;
                        dt.Rows.Add(dr);
                    }
                }
            }
            return dt;
        }
        /// <summary>
        /// 根据营养Sysno获取营养
        /// </summary>
        public static DataTable GetNutritionSingle(string NutritionSysNO)
        {
            // Returns an empty table with the nutrition schema when nothing matches, so callers
            // must check Rows.Count before reading Rows[0].
            DataTable dt = DALDEFEN.ClientBiz.Total.dtNutrition_Fake.Clone();
            DataRow[] temprowsNutrition = DALDEFEN.ClientBiz.Total.dtNutrition_Fake.Select("SysNO = '" + NutritionSysNO + "'");
            if (temprowsNutrition.Length > 0)
            {
                // The item is returned only if its food type exists; an item whose type is missing
                // gives the same empty result as an unknown SysNO.
                DataRow[] temprowsGrade = DALDEFEN.ClientBiz.Total.dtFoodType_Fake.Select("SysNO = '" + temprowsNutrition[0]["FoodTypeSysNO"].ToString().Trim() + "'");
                if (temprowsGrade.Length > 0)
                {
                    dt.ImportRow(temprowsNutrition[0]);
                    // TypeName is added after the import and only on this path, so the empty
                    // result has no TypeName column; Rows[0] is the single imported row.
                    dt.Columns.Add("TypeName", typeof(string));
                    dt.Rows[0]["TypeName"] = temprowsGrade[0]["TypeName"].ToString().Trim();
                }
            }
            return dt;
        }
        /// <summary>
        /// 获取营养临时表中的SYSNO
        /// </summary>
        public static string GetMaxSysNO_Nutrition()
        {
            // Scans every row for the largest numeric SysNO and returns that value plus one; rows
            // 3, 7 and 5 give "8", and an empty table gives "1". int.Parse throws if any SysNO is
            // not an integer.
            int MaxSysNO = 0;
            foreach (DataRow dr in DALDEFEN.ClientBiz.Total.dtNutrition_Fake.Rows)
            {
                int tempSysNO = int.Parse(dr["SysNO"].ToString().Trim());
                if (tempSysNO > MaxSysNO)
                {
                    MaxSysNO = tempSysNO;
                }
            }
            // The prefix increment adds one before the number is turned into text.
            return (++MaxSysNO).ToString();
        }
        /// <summary>
        /// 获取食谱临时表中的SYSNO
        /// </summary>
        public static string GetMaxSysNO_Menu()
        {
            // Same rule as for nutrition items: largest menu SysNO plus one, or "1" for an empty
            // table.
            int MaxSysNO = 0;
            foreach (DataRow dr in DALDEFEN.ClientBiz.Total.dtMenu_Fake.Rows)
            {
                int tempSysNO = int.Parse(dr["SysNO"].ToString().Trim());
                if (tempSysNO > MaxSysNO)
                {
                    MaxSysNO = tempSysNO;
                }
            }
            return (++MaxSysNO).ToString();
        }


        /// <summary>
        /// 增加营养素
        /// </summary>
        public static void InsertNutrition(DietNutrition nutrition)
        {
            DataRow dr = DALDEFEN.ClientBiz.Total.dtNutrition_Fake.NewRow();
            // The key is computed before the row is added, so the new row is not counted in the
            // scan; any SysNO on the passed object is ignored.
            dr["SysNO"] = GetMaxSysNO_Nutrition();
            dr["FoodTypeSysNO"] = nutrition.FoodTypeSysNO;
            dr["Name"] = nutrition.Name;
            dr["AliasName"] = nutrition.AliasName;
            dr["Weight"] = nutrition.Weight;
            dr["AvailableWeight"] = nutrition.AvailableWeight;
            dr["Calorie"] = nutrition.Calorie;
            dr["Protein"] = nutrition.Protein;
            dr["Fat"] = nutrition.Fat;
            dr["Carbohydrate"] = nutrition.Carbohydrate;
            dr["Ash"] = nutrition.Ash;
            dr["Carotine"] = nutrition.Carotine;
            dr["Fibre"] = nutrition.Fibre;
            dr["Cholesterol"] = nutrition.Cholesterol;
            dr["VA"] = nutrition.VA;
            dr["VC"] = nutrition.VC;
            dr["VD"] = nutrition.VD;
            dr["VE"] = nutrition.VE;
            dr["VB1"] = nutrition.VB1;
            dr["VB2"] = nutrition.VB2;
            dr["VB3"] = nutrition.VB3;
            dr["VB9"] = nutrition.VB9;
            dr["Ca"] = nutrition.Ca;
            dr["P"] = nutrition.P;
            dr["K"] = nutrition.K;
            dr["Na"] = nutrition.Na;
            dr["Mg"] = nutrition.Mg;
            dr["Fe"] = nutrition.Fe;
            dr["Zn"] = nutrition.Zn;
            dr["Se"] = nutrition.Se;
            dr["Cu"] = nutrition.Cu;
            dr["Mn"] = nutrition.Mn;
            DALDEFEN.ClientBiz.Total.dtNutrition_Fake.Rows.Add(dr);
            // AcceptChanges marks the new row as Unchanged straight away, so later code cannot
            // find it through GetChanges.
            DALDEFEN.ClientBiz.Total.dtNutrition_Fake.AcceptChanges();
        }
        /// <summary>
        /// 修改营养素
        /// </summary>
        public static void UpdateNutrition(DietNutrition nutrition)
        {
            // If no row has this SysNO, nothing changes and no error is raised; otherwise only the
            // first match is edited and its SysNO stays the same.
            DataRow[] temprows = DALDEFEN.ClientBiz.Total.dtNutrition_Fake.Select("SysNO = '" + nutrition.SysNO + "'");
            if (temprows.Length > 0)
            {
                DataRow dr = temprows[0];
                dr["FoodTypeSysNO"] = nutrition.FoodTypeSysNO;
                dr["Name"] = nutrition.Name;
                dr["AliasName"] = nutrition.AliasName;
                dr["Weight"] = nutrition.Weight;
                dr["AvailableWeight"] = nutrition.AvailableWeight;
                dr["Calorie"] = nutrition.Calorie;
                dr["Protein"] = nutrition.Protein;
                dr["Fat"] = nutrition.Fat;
                dr["Carbohydrate"] = nutrition.Carbohydrate;
                dr["Ash"] = nutrition.Ash;
                dr["Carotine"] = nutrition.Carotine;
                dr["Fibre"] = nutrition.Fibre;
                dr["Cholesterol"] = nutrition.Cholesterol;
                dr["VA"] = nutrition.VA;
                dr["VC"] = nutrition.VC;
                dr["VD"] = nutrition.VD;
                dr["VE"] = nutrition.VE;
                dr["VB1"] = nutrition.VB1;
                dr["VB2"] = nutrition.VB2;
                dr["VB3"] = nutrition.VB3;
                dr["VB9"] = nutrition.VB9;
                dr["Ca"] = nutrition.Ca;
                dr["P"] = nutrition.P;
                dr["K"] = nutrition.K;
                dr["Na"] = nutrition.Na;
                dr["Mg"] = nutrition.Mg;
                dr["Fe"] = nutrition.Fe;
                dr["Zn"] = nutrition.Zn;
                dr["Se"] = nutrition.Se;
                dr["Cu"] = nutrition.Cu;
                dr["Mn"] = nutrition.Mn;
                DALDEFEN.ClientBiz.Total.dtNutrition_Fake.AcceptChanges();
            }
        }
        /// <summary>
        /// 删除营养素
        /// </summary>
        public static void DeleteNutrition(string SysNO)
        {
            DataRow[] temprows = DALDEFEN.ClientBiz.Total.dtNutrition_Fake.Select("SysNO = '" + SysNO + "'");
            if (temprows.Length > 0)
            {
                // Only the first matching row is removed. Link rows that still point at this SysNO
                // stay in the relationship table, and both GetMenuListWithNutrition and
                // GetMenuSingle skip them.
                DALDEFEN.ClientBiz.Total.dtNutrition_Fake.Rows.Remove(temprows[0]);
            }
            // AcceptChanges runs even when no row matched.
            DALDEFEN.ClientBiz.Total.dtNutrition_Fake.AcceptChanges();
        }

        /// <summary>
        /// 根据食谱Sysno获取食谱已经其下的营养素列表
        /// </summary>
        public static DataSet GetMenuSingle(string MenuSysNO)
        {
            // The DataSet holds two tables: table 0 is the menu row with its type name, and table
            // 1 lists the linked nutrition items with the weight used in this menu.
            DataTable dtMenu = DALDEFEN.ClientBiz.Total.dtMenu_Fake.Clone();
            DataTable dtNutrition = new DataTable();
            dtNutrition.Columns.Add("SysNO", typeof(string));
            dtNutrition.Columns.Add("Name", typeof(string));
            dtNutrition.Columns.Add("Weight", typeof(string));
            dtNutrition.Columns.Add("preview_id", typeof(string));
            DataRow[] tempmenurows = DALDEFEN.ClientBiz.Total.dtMenu_Fake.Select("SysNO = '" + MenuSysNO + "'");
            DataRow[] temoGradeRows;
            // The menu table stays empty if the menu or its food type cannot be found.
            if (tempmenurows.Length > 0)
            {
                temoGradeRows = DALDEFEN.ClientBiz.Total.dtFoodType_Fake.Select("SysNO = '" + tempmenurows[0]["FoodTypeSysNO"].ToString().Trim() + "'");
                if (temoGradeRows.Length > 0)
                {
                    dtMenu.ImportRow(tempmenurows[0]);
                    dtMenu.Columns.Add("TypeName", typeof(string));
                    dtMenu.Rows[0]["TypeName"] = temoGradeRows[0]["TypeName"].ToString().Trim();
                }
            }
            // The nutrition list is built whenever the menu exists, even when its food type is
            // missing and table 0 is empty.
            if (tempmenurows.Length > 0)
            {
                // The same array variable is reused, here to hold the link rows for this menu
                // rather than food type rows.
                temoGradeRows = DALDEFEN.ClientBiz.Total.dtRelationship_Fake.Select("MenuSysNO = '" + tempmenurows[0]["SysNO"].ToString().Trim() + "'");
                foreach (DataRow relationshipRow in temoGradeRows)
                {
                    DataRow[] TempNurows = DALDEFEN.ClientBiz.Total.dtNutrition_Fake.Select("SysNO = '" + relationshipRow["NutritionSysNO"].ToString().Trim() + "'");
                    if (TempNurows.Length > 0)
                    {
                        DataRow dr = dtNutrition.NewRow();
                        dr["SysNO"] = TempNurows[0]["SysNO"].ToString().Trim();
                        dr["Name"] = TempNurows[0]["Name"].ToString().Trim();
                        // Weight comes from the link row, which is the amount used in this menu,
                        // not the nutrition item's own Weight.
                        dr["Weight"] = relationshipRow["Weight"].ToString().Trim();
                        dr["preview_id"] = relationshipRow["preview_id"].ToString().Trim();
                        dtNutrition.Rows.Add(dr);
                    }
                }
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(dtMenu);
            ds.Tables.Add(dtNutrition);
            return ds;
        }

        /// <summary>
        /// 增加食谱
        /// </summary>
        public static void InsertMenu(DietMenu menu)
        {
            DataRow dr = DALDEFEN.ClientBiz.Total.dtMenu_Fake.NewRow();
            // NutritionList is not written here, so a new menu has no links until UpdateMenu is
            // called for it.
            dr["SysNO"] = GetMaxSysNO_Menu();
            dr["FoodTypeSysNO"] = menu.FoodTypeSysNO;
            dr["Name"] = menu.Name;
            dr["Weight"] = menu.Weight;
            dr["Step"] = menu.Step;
            dr["Property"] = menu.Property;
            dr["Tips"] = menu.Tips;
            DALDEFEN.ClientBiz.Total.dtMenu_Fake.Rows.Add(dr);
            DALDEFEN.ClientBiz.Total.dtMenu_Fake.AcceptChanges();
        }

        /// <summary>
        /// Replaces all links for a menu: every existing link row is removed, then one row is added
        /// per item in the list, carrying that item's SysNO and Weight. An empty list clears all
        /// links, and a null list throws when the loop starts.
        /// </summary>
        private static void InsertRelationship(string MenuSysNO, List<DietNutrition> NutritionList)
        {
            DataRow[] temprows = DALDEFEN.ClientBiz.Total.dtRelationship_Fake.Select("MenuSysNO = '" + MenuSysNO + "'");
            // Select returns a separate array, so removing rows from the table while looping over
            // that array is allowed.
            foreach (DataRow dr in temprows)
            {
                DALDEFEN.ClientBiz.Total.dtRelationship_Fake.Rows.Remove(dr);
            }
            // The removal is committed before new rows are added, so the removed rows are gone
            // even if adding a new row later throws.
            DALDEFEN.ClientBiz.Total.dtRelationship_Fake.AcceptChanges();
            foreach (DietNutrition nutrition in NutritionList)
            {
                DataRow dr = DALDEFEN.ClientBiz.Total.dtRelationship_Fake.NewRow();
                dr["MenuSysNO"] = MenuSysNO;
                dr["NutritionSysNO"] = nutrition.SysNO;
                dr["Weight"] = nutrition.Weight;
                DALDEFEN.ClientBiz.Total.dtRelationship_Fake.Rows.Add(dr);
            }
            DALDEFEN.ClientBiz.Total.dtRelationship_Fake.AcceptChanges();
        }

        /// <summary>
        /// 修改食谱
        /// </summary>
        public static void UpdateMenu(DietMenu menu)
        {
            // If the menu is not found, neither the menu row nor its links are changed.
            DataRow[] temprows = DALDEFEN.ClientBiz.Total.dtMenu_Fake.Select("SysNO = '" + menu.SysNO + "'");
            if (temprows.Length > 0)
            {
                DataRow dr = temprows[0];
                dr["FoodTypeSysNO"] = menu.FoodTypeSysNO;
                dr["Name"] = menu.Name;
                dr["Weight"] = menu.Weight;
                dr["Step"] = menu.Step;
                dr["Property"] = menu.Property;
                dr["Tips"] = menu.Tips;
                // The menu fields are committed first, then the links are replaced to match
                // menu.NutritionList.
                DALDEFEN.ClientBiz.Total.dtMenu_Fake.AcceptChanges();
                // 修改食谱关系
                InsertRelationship(menu.SysNO, menu.NutritionList);
            }

        }
        /// <summary>
        /// 删除食谱
        /// </summary>
        public static void DeleteMenu(string SysNO)
        {
            // Both lookups run before anything is removed, and every matching menu row and link
            // row is removed, unlike DeleteNutrition, which removes only the first match. The
            // nutrition items themselves are kept.
            DataRow[] temprows = DALDEFEN.ClientBiz.Total.dtMenu_Fake.Select("SysNO = '" + SysNO + "'");
            DataRow[] trrows = DALDEFEN.ClientBiz.Total.dtRelationship_Fake.Select("MenuSysNO='" + SysNO + "'");
            foreach (DataRow dr in temprows)
            {
                DALDEFEN.ClientBiz.Total.dtMenu_Fake.Rows.Remove(dr);
            }
            foreach (DataRow dr in trrows)
            {
                DALDEFEN.ClientBiz.Total.dtRelationship_Fake.Rows.Remove(dr);
            }
            // Both tables are committed at the end, so the removed rows leave no Deleted state in
            // either table.
            DALDEFEN.ClientBiz.Total.dtMenu_Fake.AcceptChanges();
            DALDEFEN.ClientBiz.Total.dtRelationship_Fake.AcceptChanges();
        }


    }
}
