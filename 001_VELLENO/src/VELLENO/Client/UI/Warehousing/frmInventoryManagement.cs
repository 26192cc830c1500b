/*
 * Shows the current stock of one warehouse: on load the grid is styled, the warehouse drop-down is
 * filled and one query runs at once. Each query sends the chosen warehouse's SysNO and the
 * goods-name text to InventoryManager, and the returned list is bound to the grid.
 */
using System;
using System.Collections;
using VELLENO.ClientBiz.Warehousing;
using VELLENO.Common;

namespace VELLENO.Client.UI.Warehousing
{
    /// <summary>
    /// 仓储管理-仓储查询: what a warehouse holds now, by goods name.
    /// </summary>
    public partial class frmInventoryManagement : VELLENO.Common.CommonForm.BaseForm
    {
        public frmInventoryManagement()
        {
            InitializeComponent();
        }

        private void frmInventoryManagement_Load(object sender, EventArgs e)
        {
            CommonOperation.SetDataGridStyle(dgvInventory);
            try
            {
                cmbWH.DataSource = DataDefinitionWHManager.GetWHList();
                cmbWH.DisplayMember = "Name";
                cmbWH.ValueMember = "SysNO";
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
            // Runs the first query as the form opens. If the warehouse list failed to load,
            // nothing is selected and the query returns at once.
            btnQuery_Click(null, null);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            if (cmbWH.SelectedValue == null)
            {
                return;
            }
            try
            {
                Hashtable ht = new Hashtable();
                ht.Add("WHSysNO", cmbWH.SelectedValue.ToString());
                ht.Add("GoodsName", txtGoodsName.Text);
                dgvInventory.DataSource = InventoryManager.GetInventoryList(ht);
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }
    }
}
