/*
 * Edits the food definitions under the food type chosen in tvGrade. dgvNutrition holds the
 * ingredients of that type, dgvMenu its dishes, and dgvItem the ingredient weights of the current
 * dish. Choosing a node reloads all three grids through tvGrade_AfterSelect. Moving to another
 * dish reloads only dgvItem and the per-serving line, through LoadItems. Every save or delete ends
 * by calling tvGrade_AfterSelect again, so the grids show the stored rows and not the edited
 * tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using VELLENO.ClientBiz.Diet;
using VELLENO.Common;
using VELLENO.Interfaces.Persistence;

namespace VELLENO.Client.UI.Diet
{
    /// <summary>
    /// 营养膳食-食材食谱: under the food type chosen in the tree, the ingredients with their nutrients
    /// and the dishes with the weights of their ingredients, edited in the grids. A dish saved here
    /// can be arranged in 膳食搭配.
    /// </summary>
    public partial class frmDietDefinitionManagement : VELLENO.Common.CommonForm.BaseForm
    {
        /// <summary>The root of the food-type tree.</summary>
        private const string BaseSysNO = "0";
        /// <summary>
        /// The ingredient rows of the current dish. LoadItems replaces this table, the item add and
        /// delete buttons edit it in place, and btnSaveMenu_Click reads it.
        /// </summary>
        private DataTable dtItem;

        public frmDietDefinitionManagement()
        {
            InitializeComponent();
        }

        private void frmDietDefinitionManagement_Load(object sender, EventArgs e)
        {
            CommonOperation.SetDataGridStyle_Input(dgvNutrition);
            CommonOperation.SetDataGridStyle_Input(dgvMenu);
            CommonOperation.SetDataGridStyle_Input(dgvItem);
            DietDefinitionManager.InitGrade(tvGrade, DietDefinitionManager.GetGradeTree(BaseSysNO), BaseSysNO);
            InitNutritionCombo();
        }

        /// <summary>
        /// The Tag of the chosen node holds the type's SysNO. With no node chosen, every query and
        /// every saved row uses BaseSysNO "0".
        /// </summary>
        private string FoodTypeSysNO
        {
            get { return tvGrade.SelectedNode == null ? BaseSysNO : tvGrade.SelectedNode.Tag.ToString(); }
        }

        private void InitNutritionCombo()
        {
            // The combo gets a copy of Total.dtNutrition_Fake, so binding and selecting in it
            // never touch the shared table.
            cmbNutrition.DataSource = DALDEFEN.ClientBiz.Total.dtNutrition_Fake.Copy();
            cmbNutrition.DisplayMember = "Name";
            cmbNutrition.ValueMember = "SysNO";
        }

        /// <summary>
        /// Save and delete handlers also call this directly with null arguments, which is why it
        /// reads FoodTypeSysNO and not e.
        /// </summary>
        private void tvGrade_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                DataTable dt = DietDefinitionManager.GetNutritionList(FoodTypeSysNO);
                // Only the rows typed or changed from here on are saved.
                dt.AcceptChanges();
                dgvNutrition.DataSource = dt;
                dgvMenu.DataSource = DietDefinitionManager.GetMenuList(FoodTypeSysNO);
                // LoadItems reads the current row of the newly bound dgvMenu. When the type has no
                // dishes, it asks for the items of SysNO string.Empty.
                LoadItems();
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        /// <summary>
        /// Returns the DataRow behind the grid's current row, or null when there is no current row
        /// or it is not bound to a DataRowView.
        /// </summary>
        private static DataRow Selected(DataGridView dgv)
        {
            DataRowView view = dgv.CurrentRow == null ? null : dgv.CurrentRow.DataBoundItem as DataRowView;
            return view == null ? null : view.Row;
        }

        #region 食材

        /// <summary>
        /// Appends a blank row that stays Added until the next reload, so the save inserts it.
        /// Nothing happens while dgvNutrition has no DataTable bound.
        /// </summary>
        private void btnAddNutrition_Click(object sender, EventArgs e)
        {
            DataTable dt = dgvNutrition.DataSource as DataTable;
            if (dt != null)
            {
                dt.Rows.Add(dt.NewRow());
                dgvNutrition.CurrentCell = dgvNutrition.Rows[dgvNutrition.Rows.Count - 1].Cells[0];
            }
        }

        private void btnSaveNutrition_Click(object sender, EventArgs e)
        {
            DataTable dt = dgvNutrition.DataSource as DataTable;
            if (dt == null)
            {
                return;
            }
            // Both end-edit calls push the cell being typed into its DataRow, so the row counts as
            // Added or Modified in the Select below.
            dgvNutrition.EndEdit();
            BindingContext[dt].EndCurrentEdit();
            // Only rows added or changed since the last load are taken. Rows in the Deleted state
            // are never passed on.
            DataRow[] rows = dt.Select(string.Empty, string.Empty, DataViewRowState.Added | DataViewRowState.ModifiedCurrent);
            // Every row is checked before any is saved, so one blank name saves nothing at all.
            foreach (DataRow dr in rows)
            {
                if (dr["Name"].ToString().Trim() == string.Empty)
                {
                    MsgManager.Warn("食材名称不能为空，请重新输入");
                    return;
                }
            }
            try
            {
                foreach (DataRow dr in rows)
                {
                    // Every amount of the grid is copied; the ones left empty stay "0".
                    DietNutrition nutrition = new DietNutrition("0");
                    // Each public property of DietNutrition whose name matches a column gets the
                    // cell's trimmed text. Properties with no matching column keep what the
                    // constructor gave them.
                    foreach (PropertyInfo p in typeof(DietNutrition).GetProperties())
                    {
                        if (dt.Columns.Contains(p.Name) && dr[p.Name] != DBNull.Value && dr[p.Name].ToString().Trim() != string.Empty)
                        {
                            p.SetValue(nutrition, dr[p.Name].ToString().Trim(), null);
                        }
                    }
                    // The food type always comes from the tree, never from the row.
                    nutrition.FoodTypeSysNO = FoodTypeSysNO;
                    // A row that was added and then edited is still inserted, since its state
                    // stays Added until AcceptChanges.
                    if (dr.RowState == DataRowState.Added)
                    {
                        DietDefinitionManager.InsertNutrition(nutrition);
                    }
                    else
                    {
                        DietDefinitionManager.UpdateNutrition(nutrition);
                    }
                }
                InitNutritionCombo();
                // If an insert or update throws partway, the rows before it stay saved and this
                // reload does not run. Here, the reload replaces the edited table with fresh rows
                // that have no pending changes.
                tvGrade_AfterSelect(null, null);
                MsgManager.Show("保存成功");
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void btnDeleteNutrition_Click(object sender, EventArgs e)
        {
            DataRow row = Selected(dgvNutrition);
            if (row != null && MsgManager.Ask("确定要删除食材 " + row["Name"] + " 吗?") == DialogResult.Yes)
            {
                // The stored ingredient is deleted right after confirmation. The reload then drops
                // every unsaved edit in the grid.
                DietDefinitionManager.DeleteNutrition(row["SysNO"].ToString());
                InitNutritionCombo();
                tvGrade_AfterSelect(null, null);
            }
        }

        #endregion

        #region 菜谱

        /// <summary>
        /// Each change of dish replaces dtItem, so ingredient edits to the previous dish that were
        /// not saved are dropped.
        /// </summary>
        private void dgvMenu_SelectionChanged(object sender, EventArgs e)
        {
            LoadItems();
        }

        /// <summary>The ingredients of the chosen dish and the nutrients they give it.</summary>
        private void LoadItems()
        {
            DataRow row = Selected(dgvMenu);
            string sysNO = row == null ? string.Empty : row["SysNO"].ToString();
            // The dish's ingredient rows are in the second table (index 1), with columns SysNO,
            // Name, Weight and a fourth one, in the order btnAddItem_Click fills them.
            dtItem = DietDefinitionManager.GetMenuSingle(sysNO).Tables[1];
            dgvItem.DataSource = dtItem;
            ShowMenuNutrition();
        }

        private void ShowMenuNutrition()
        {
            DataRow row = Selected(dgvMenu);
            DietMenu menu = new DietMenu();
            // With no dish chosen, the one-dish list carries SysNO string.Empty and Weight "0".
            menu.SysNO = row == null ? string.Empty : row["SysNO"].ToString();
            menu.Weight = row == null ? "0" : row["Weight"].ToString();
            Dictionary<string, double> sums = frmDietAnalysis.GetNutrients(DietArrangeManager.GetMenuNutritionList(new List<DietMenu> { menu }).Tables[0]);
            // GetNutrients must return all four keys or the indexer throws. Each sum shows at most
            // one decimal, so 123.456 appears as 123.5 and 80 as 80.
            lblMenuNutrition.Text = string.Format("每份含：热量{0:0.#}千卡，蛋白质{1:0.#}克，脂肪{2:0.#}克，碳水化合物{3:0.#}克",
                sums["Calorie"], sums["Protein"], sums["Fat"], sums["Carbohydrate"]);
        }

        /// <summary>
        /// Changes only dtItem; nothing is stored until btnSaveMenu_Click. A weight of "50" passes,
        /// while "0", "-5" or "abc" are refused.
        /// </summary>
        private void btnAddItem_Click(object sender, EventArgs e)
        {
            double weight;
            if (cmbNutrition.SelectedValue == null)
            {
                MsgManager.Warn("请选择食材");
                return;
            }
            if (!double.TryParse(txtItemWeight.Text.Trim(), out weight) || weight <= 0)
            {
                MsgManager.Warn("重量必须是大于0的数字");
                txtItemWeight.Focus();
                return;
            }
            // The ingredient is read back by the combo's SysNO. If it no longer exists, no row is
            // added and no message is shown.
            DataTable nutrition = DietDefinitionManager.GetNutritionSingle(cmbNutrition.SelectedValue.ToString());
            if (nutrition.Rows.Count > 0)
            {
                // Choosing an ingredient already in the dish adds a second row for it. The weight
                // is stored as text, like the other rows, and the fourth column is left empty.
                dtItem.Rows.Add(nutrition.Rows[0]["SysNO"], nutrition.Rows[0]["Name"], weight.ToString(), string.Empty);
            }
        }

        private void btnDeleteItem_Click(object sender, EventArgs e)
        {
            DataRow row = Selected(dgvItem);
            if (row != null)
            {
                // The row is removed outright, not marked deleted, so the save never sees it.
                dtItem.Rows.Remove(row);
            }
        }

        private void btnAddMenu_Click(object sender, EventArgs e)
        {
            DataTable dt = dgvMenu.DataSource as DataTable;
            if (dt != null)
            {
                // A blank dish row has an empty SysNO, which btnSaveMenu_Click takes as the sign
                // to insert it.
                dt.Rows.Add(dt.NewRow());
                dgvMenu.CurrentCell = dgvMenu.Rows[dgvMenu.Rows.Count - 1].Cells[0];
            }
        }

        private void btnSaveMenu_Click(object sender, EventArgs e)
        {
            dgvItem.EndEdit();
            dgvMenu.EndEdit();
            DataRow row = Selected(dgvMenu);
            if (row == null)
            {
                MsgManager.Warn("请选择一个菜谱");
                return;
            }
            double weight;
            DietMenu menu = new DietMenu();
            menu.SysNO = row["SysNO"].ToString();
            menu.FoodTypeSysNO = FoodTypeSysNO;
            menu.Name = row["Name"].ToString().Trim();
            menu.Weight = row["Weight"].ToString().Trim();
            menu.Step = row["Step"].ToString();
            menu.Property = row["Property"].ToString();
            menu.Tips = row["Tips"].ToString();
            if (menu.Name == string.Empty)
            {
                MsgManager.Warn("菜谱名称不能为空，请重新输入");
                return;
            }
            // For example, a dish Weight of "150" passes, while "0", "-2" or "" are refused.
            if (!double.TryParse(menu.Weight, out weight) || weight <= 0)
            {
                MsgManager.Warn("重量必须是大于0的数字");
                return;
            }
            // Every ingredient weight is checked before anything is stored, so one bad weight
            // saves nothing.
            foreach (DataRow dr in dtItem.Rows)
            {
                if (!double.TryParse(dr["Weight"].ToString().Trim(), out weight) || weight <= 0)
                {
                    MsgManager.Warn(dr["Name"] + " 的重量必须是大于0的数字");
                    return;
                }
            }
            try
            {
                foreach (DataRow dr in dtItem.Rows)
                {
                    DietNutrition nutrition = new DietNutrition();
                    nutrition.SysNO = dr["SysNO"].ToString();
                    nutrition.Weight = dr["Weight"].ToString().Trim();
                    // Each ingredient goes into NutritionList as its SysNO and weight only.
                    menu.NutritionList.Add(nutrition);
                }
                if (menu.SysNO == string.Empty)
                {
                    // InsertMenu numbers the dish this way and saves no ingredients, so
                    // UpdateMenu below links them.
                    menu.SysNO = DietDefinitionManager.GetMaxSysNO_Menu();
                    DietDefinitionManager.InsertMenu(menu);
                }
                // UpdateMenu runs for new and existing dishes alike and carries the whole
                // ingredient list.
                DietDefinitionManager.UpdateMenu(menu);
                tvGrade_AfterSelect(null, null);
                MsgManager.Show("保存成功");
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void btnDeleteMenu_Click(object sender, EventArgs e)
        {
            DataRow row = Selected(dgvMenu);
            // A dish row that was never saved has an empty SysNO and is not deleted here; the next
            // reload removes it.
            if (row != null && row["SysNO"].ToString() != string.Empty && MsgManager.Ask("确定要删除菜谱 " + row["Name"] + " 吗?") == DialogResult.Yes)
            {
                DietDefinitionManager.DeleteMenu(row["SysNO"].ToString());
                tvGrade_AfterSelect(null, null);
            }
        }

        #endregion
    }
}
