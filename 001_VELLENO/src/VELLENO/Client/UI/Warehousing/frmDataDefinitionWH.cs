/*
 * Maintains warehouses, the staff allowed to use each, and the goods and origins that belong to
 * the warehouse picked in cmbWH. On load the staff checklist is filled from Total.EmployeeList in
 * order, so checklist index i and EmployeeList index i name the same employee; both the warehouse
 * selection handler and GetUIWarehouse rely on this. InitWarehouse reloads the warehouse grid and
 * combo and then the goods and origin grids, and every warehouse change calls it. Goods and origin
 * changes only call btnQuery_Click, which reloads the two lower grids. Each handler catches its
 * own exceptions and reports them through MsgManager.OnError.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DALDEFEN.ClientBiz;
using Interface.Persistence;
using VELLENO.ClientBiz.Warehousing;
using VELLENO.Common;
using VELLENO.Interfaces.Persistence;

namespace VELLENO.Client.UI.Warehousing
{
    /// <summary>
    /// 仓储管理-系统字典: the warehouses with the staff who may use them, and the goods and origins
    /// of the warehouse chosen above the tabs.
    /// </summary>
    public partial class frmDataDefinitionWH : VELLENO.Common.CommonForm.BaseForm
    {
        public frmDataDefinitionWH()
        {
            InitializeComponent();
        }

        private void frmDataDefinitionWH_Load(object sender, EventArgs e)
        {
            CommonOperation.SetDataGridStyle(dgvWH);
            CommonOperation.SetDataGridStyle(dgvGoods);
            CommonOperation.SetDataGridStyle(dgvOrigin);
            // Items are added in EmployeeList order and never sorted, which keeps checklist index
            // i equal to EmployeeList index i.
            foreach (EmployeeInfo_bs emp in Total.EmployeeList)
            {
                clbUser.Items.Add(emp.basic.name);
            }
            // Runs after the checklist is filled, so the users of a selected warehouse are ticked
            // against a complete list.
            InitWarehouse();
        }

        /// <summary>The warehouse list and the warehouse combo of the goods and origins tabs.</summary>
        private void InitWarehouse()
        {
            try
            {
                // The grid gets the list from the call with an empty Hashtable and the combo from
                // the overload without arguments. Both are rebound on every call, so the combo's
                // warehouses follow adds, edits and deletes.
                dgvWH.DataSource = DataDefinitionWHManager.GetWHList(new Hashtable());
                cmbWH.DataSource = DataDefinitionWHManager.GetWHList();
                // Name is shown, and SysNO becomes SelectedValue, which is the key read back
                // through WHSysNO.
                cmbWH.DisplayMember = "Name";
                cmbWH.ValueMember = "SysNO";
                // Reloaded here because rebinding the combo can change which warehouse is
                // selected.
                LoadGoodsAndOrigins();
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private string WHSysNO
        {
            // Null when the combo has no items or no selection; callers treat null as no warehouse
            // chosen.
            get { return cmbWH.SelectedValue == null ? null : cmbWH.SelectedValue.ToString(); }
        }

        private void LoadGoodsAndOrigins()
        {
            // With no warehouse the two lower grids are cleared instead of queried.
            if (WHSysNO == null)
            {
                dgvGoods.DataSource = null;
                dgvOrigin.DataSource = null;
                return;
            }
            Hashtable ht = new Hashtable();
            ht.Add("WHSysNO", WHSysNO);
            // The origin list is fetched with only the warehouse key. Name is added afterwards, so
            // txtGoodsName filters the goods search and nothing else.
            dgvOrigin.DataSource = DataDefinitionWHManager.GetOriginList(ht);
            ht.Add("Name", txtGoodsName.Text);
            dgvGoods.DataSource = DataDefinitionWHManager.GetGoodsInfoList(ht);
        }

        /// <summary>
        /// This event fires only on a user's choice, not when InitWarehouse rebinds the combo, so
        /// InitWarehouse does its own reload.
        /// </summary>
        private void cmbWH_SelectionChangeCommitted(object sender, EventArgs e)
        {
            btnQuery_Click(null, null);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                LoadGoodsAndOrigins();
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private DataRow Selected(DataGridView dgv)
        {
            // Null when the grid has no current row or the row is not bound to a DataRowView;
            // every caller checks for null.
            DataRowView view = dgv.CurrentRow == null ? null : dgv.CurrentRow.DataBoundItem as DataRowView;
            return view == null ? null : view.Row;
        }

        #region 仓库

        private void dgvWH_SelectionChanged(object sender, EventArgs e)
        {
            DataRow row = Selected(dgvWH);
            if (row == null)
            {
                return;
            }
            try
            {
                // GetUserList returns two tables: table 0 holds the warehouse's Memo in its first
                // row, and table 1 holds the UserSysNO of each allowed user.
                DataSet ds = DataDefinitionWHManager.GetUserList(row["WHSysNO"].ToString());
                txtWHName.Text = row["Name"].ToString();
                txtWHMemo.Text = ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0]["Memo"].ToString() : string.Empty;
                for (int i = 0; i < clbUser.Items.Count; i++)
                {
                    // Box i is ticked when table 1 contains EmployeeList[i].id; for example, id 7
                    // is found by the filter UserSysNO = '7'. This relies on the checklist and
                    // EmployeeList having the same order and length.
                    clbUser.SetItemChecked(i, ds.Tables[1].Select("UserSysNO = '" + Total.EmployeeList[i].id + "'").Length > 0);
                }
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        /// <summary>The warehouse as typed; null after a warning when the name is empty.</summary>
        private Warehouse GetUIWarehouse()
        {
            Warehouse wh = new Warehouse();
            wh.Name = txtWHName.Text.Trim();
            wh.Memo = txtWHMemo.Text.Trim();
            // The comparison is made after Trim, so a name of only spaces is rejected too.
            if (wh.Name == string.Empty)
            {
                MsgManager.Warn("仓库名称不能为空，请重新输入");
                txtWHName.Focus();
                return null;
            }
            // CheckedIndices gives positions, which map to employees through the same index order
            // used when the list was filled.
            foreach (int i in clbUser.CheckedIndices)
            {
                WarehouseItem user = new WarehouseItem();
                user.UserSysNO = Total.EmployeeList[i].id.ToString();
                wh.UserList.Add(user);
            }
            return wh;
        }

        private void btnWHAdd_Click(object sender, EventArgs e)
        {
            try
            {
                Warehouse wh = GetUIWarehouse();
                if (wh != null)
                {
                    DataDefinitionWHManager.InsertWarehouse(wh);
                    // InitWarehouse reloads both the grid and the combo, so the new warehouse
                    // appears in each.
                    InitWarehouse();
                    MsgManager.Show("操作成功");
                }
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void btnWHEdit_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow row = Selected(dgvWH);
                // Without a selected row GetUIWarehouse is not called, so no warning is shown and
                // nothing happens.
                Warehouse wh = row == null ? null : GetUIWarehouse();
                if (wh != null)
                {
                    // The key comes from the selected grid row's WHSysNO column, not from the
                    // combo, so the edit targets the row chosen in the grid.
                    wh.SysNO = row["WHSysNO"].ToString();
                    DataDefinitionWHManager.UpdateWarehouse(wh);
                    InitWarehouse();
                    MsgManager.Show("操作成功");
                }
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void btnWHDelete_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow row = Selected(dgvWH);
                // The && means the confirmation dialog appears only when a row is selected.
                if (row != null && MsgManager.Ask("确定要删除仓库 " + row["Name"] + " 吗?") == DialogResult.Yes)
                {
                    DataDefinitionWHManager.DeleteWarehouse(row["WHSysNO"].ToString());
                    InitWarehouse();
                }
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        #endregion

        #region 货物

        private void btnGoodsAdd_Click(object sender, EventArgs e)
        {
            // The detail dialog is opened with true and no goods, and the grids reload only when
            // it returns OK.
            if (new frmGoodsInfoDetail(true, null).ShowDialog() == DialogResult.OK)
            {
                btnQuery_Click(null, null);
            }
        }

        private void btnGoodsEdit_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow row = Selected(dgvGoods);
                if (row == null)
                {
                    MsgManager.Warn("请选择一个货物");
                    return;
                }
                GoodsInfo goods = new GoodsInfo();
                goods.SysNO = row["SysNO"].ToString();
                goods.Name = row["Name"].ToString();
                goods.ShortName = row["ShortName"].ToString();
                goods.Unit = row["Unit"].ToString();
                // double.Parse throws on an empty or non-numeric MinWarn or MaxWarn. The catch
                // below then reports the error and the detail dialog is not opened.
                goods.MinWarn = double.Parse(row["MinWarn"].ToString());
                goods.MaxWarn = double.Parse(row["MaxWarn"].ToString());
                goods.Memo = row["Memo"].ToString();
                goods.WarehouseSysNO = row["WarehouseSysNO"].ToString();
                goods.StockPlace = row["StockPlace"].ToString();
                if (new frmGoodsInfoDetail(false, goods).ShowDialog() == DialogResult.OK)
                {
                    btnQuery_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void btnGoodsDelete_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow row = Selected(dgvGoods);
                if (row != null && MsgManager.Ask("确定要删除货物 " + row["Name"] + " 吗?") == DialogResult.Yes)
                {
                    // Deletion is keyed by both the row's WarehouseSysNO and its SysNO.
                    DataDefinitionWHManager.DeleteGoodsInfo(row["WarehouseSysNO"].ToString(), row["SysNO"].ToString());
                    btnQuery_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        #endregion

        #region 产地

        /// <summary>
        /// Only fills the text boxes; an origin is written only by the add and edit buttons.
        /// </summary>
        private void dgvOrigin_SelectionChanged(object sender, EventArgs e)
        {
            DataRow row = Selected(dgvOrigin);
            if (row != null)
            {
                txtOriginName.Text = row["Name"].ToString();
                txtOriginShortName.Text = row["ShortName"].ToString();
                txtOriginMemo.Text = row["Memo"].ToString();
            }
        }

        /// <summary>The origin as typed, in the chosen warehouse; null after a warning.</summary>
        private GoodsOrigin GetUIOrigin()
        {
            GoodsOrigin origin = new GoodsOrigin();
            origin.Name = txtOriginName.Text.Trim();
            origin.ShortName = txtOriginShortName.Text.Trim();
            origin.Memo = txtOriginMemo.Text.Trim();
            // The origin belongs to the warehouse in the combo, not to the warehouse column of any
            // selected row.
            origin.WarehouseSysNO = WHSysNO;
            // The warehouse is checked before the name, so when no warehouse is chosen only that
            // warning shows.
            if (origin.WarehouseSysNO == null)
            {
                MsgManager.Warn("请选择一个仓库");
                return null;
            }
            if (origin.Name == string.Empty)
            {
                MsgManager.Warn("产地名称不能为空，请重新输入");
                txtOriginName.Focus();
                return null;
            }
            return origin;
        }

        private void btnOriginAdd_Click(object sender, EventArgs e)
        {
            try
            {
                GoodsOrigin origin = GetUIOrigin();
                if (origin != null)
                {
                    DataDefinitionWHManager.InsertOriginInfo(origin);
                    btnQuery_Click(null, null);
                    MsgManager.Show("操作成功");
                }
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void btnOriginEdit_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow row = Selected(dgvOrigin);
                // Without a selected row GetUIOrigin is not called, so the click does nothing and
                // shows no warning.
                GoodsOrigin origin = row == null ? null : GetUIOrigin();
                if (origin != null)
                {
                    // SysNO comes from the selected grid row, while the warehouse comes from the
                    // combo through GetUIOrigin.
                    origin.SysNO = row["SysNO"].ToString();
                    DataDefinitionWHManager.UpdateOriginInfo(origin);
                    btnQuery_Click(null, null);
                    MsgManager.Show("操作成功");
                }
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void btnOriginDelete_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow row = Selected(dgvOrigin);
                if (row != null && MsgManager.Ask("确定要删除产地 " + row["Name"] + " 吗?") == DialogResult.Yes)
                {
                    // Deletion uses the row's own WarehouseSysNO, not the combo's value, together
                    // with its SysNO.
                    DataDefinitionWHManager.DeleteOriginInfo(row["WarehouseSysNO"].ToString(), row["SysNO"].ToString());
                    btnQuery_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        #endregion
    }
}
