/*
 * Lists one warehouse's receipts in a single direction, chosen by StockType. The serial number is
 * passed to StockManager as a filter, and the date range is applied on the client. The add and
 * view buttons open a detail window for a new or a selected receipt. Subclasses change the
 * direction and the detail window by overriding StockType and GetDetail. Adding re-runs the query
 * so that the new receipt appears.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using VELLENO.ClientBiz.Warehousing;
using VELLENO.Common;

namespace VELLENO.Client.UI.Warehousing
{
    /// <summary>
    /// 仓储管理-仓储入库: the stock-in receipts of a warehouse by date and serial number; 新增 and 查看
    /// open frmStockInDetail. frmStockOutManagement lists the stock-out receipts the same way.
    /// </summary>
    public partial class frmStockInManagement : VELLENO.Common.CommonForm.BaseForm
    {
        public frmStockInManagement()
        {
            InitializeComponent();
        }

        /// <summary>"I" for stock in, "O" for stock out, as StockManager takes it.</summary>
        protected virtual string StockType
        {
            get { return "I"; }
        }

        /// <summary>
        /// Returns the detail window without showing it; the callers show it modally. StockSysNO is
        /// empty when IsAdd is true.
        /// </summary>
        protected virtual Form GetDetail(string StockSysNO, string WHSysNO, bool IsAdd)
        {
            return new frmStockInDetail(StockSysNO, WHSysNO, IsAdd);
        }

        private void frmStockInManagement_Load(object sender, EventArgs e)
        {
            CommonOperation.SetDataGridStyle(dgvStock);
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
            // The default range is the last month up to today, because dtpEnd keeps its initial
            // value. It is set before the first query so that the first query uses it.
            dtpStart.Value = DateTime.Today.AddMonths(-1);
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
                ht.Add("StockType", StockType);
                ht.Add("SerialNumber", txtSerialNumber.Text);
                DataTable dt = StockManager.GetStockList(ht);
                // The manager has no date filter: receipts outside the chosen days are dropped here.
                foreach (DataRow dr in dt.Select())
                {
                    // The rows are walked through dt.Select(), a separate array, so removing them
                    // from dt.Rows does not disturb the loop. Comparing only .Date keeps both end
                    // days whole: a receipt made at 18:30 on the end day stays in the list.
                    DateTime time = DateTime.Parse(dr["CreateTime"].ToString());
                    if (time.Date < dtpStart.Value.Date || time.Date > dtpEnd.Value.Date)
                    {
                        dt.Rows.Remove(dr);
                    }
                }
                dgvStock.DataSource = dt;
                // Counts the rows left after the date filter, e.g. "共3张" for three receipts.
                lblQty.Text = "共" + dt.Rows.Count + "张";
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (cmbWH.SelectedValue == null)
            {
                MsgManager.Warn("请选择一个仓库");
                return;
            }
            GetDetail(string.Empty, cmbWH.SelectedValue.ToString(), true).ShowDialog();
            btnQuery_Click(null, null);
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            DataRowView view = dgvStock.CurrentRow == null ? null : dgvStock.CurrentRow.DataBoundItem as DataRowView;
            if (view == null)
            {
                MsgManager.Warn("请选择一张单据");
                return;
            }
            GetDetail(view["SysNO"].ToString(), view["WHSysNO"].ToString(), false).ShowDialog();
        }
    }
}
