/*
 * Lists receipts for a date range, optionally narrowed by serial number, child name and class, and
 * shows the selected receipt's items in a second grid. The query runs on load and always ends by
 * refreshing the item grid, which also sets currentReceipt. The print button prints that receipt
 * with a copy of the item table. The class filter is not passed to GetReceiptList; it is applied
 * afterwards to the returned rows by comparing class names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using VELLENO.Common;
using DALDEFEN.ClientBiz;
using VELLENO.ClientBiz.Financial;
using VELLENO.Interfaces.Persistence;
using VELLENO.Client.Report.Financial;

namespace VELLENO.Client.UI.Financial
{
    /// <summary>
    /// 收费单查询: the receipts by date, serial number, class and child; the chosen one's items below, and
    /// 打印 prints it again as 费用打单 prints it.
    /// </summary>
    public partial class frmReceiptQuery : VELLENO.Common.CommonForm.BaseForm
    {
        /// <summary>
        /// The receipt whose items dgvItem shows. It is null when no row is selected, and printing
        /// then does nothing.
        /// </summary>
        FinancialReceipt currentReceipt = null;

        public frmReceiptQuery()
        {
            InitializeComponent();
        }

        private void frmReceiptQuery_Load(object sender, EventArgs e)
        {
            CommonOperation.SetDataGridStyle(dgvReceipt);
            CommonOperation.SetDataGridStyle(dgvItem);
            List<Interface.Persistence.ClassInfo_ID> classList = Total.ClassList;
            // "所有" sits at index 0 with class_id -1; while it is chosen, the query does no class
            // filtering.
            classList.Insert(0, new Interface.Persistence.ClassInfo_ID { class_id = -1, name = "所有" });
            cmbClass.DisplayMember = "name";
            cmbClass.ValueMember = "class_id";
            cmbClass.DataSource = classList;
            btnQuery_Click(null, null);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                Hashtable htParams = new Hashtable();
                htParams.Add("StartTime", dtpBegin.Value.ToString("yyyy-MM-dd") + " 00:00:00");
                htParams.Add("EndTime", dtpEnd.Value.ToString("yyyy-MM-dd") + " 23:59:59");
                if (txtSerialNumber.Text.Trim().Length > 0) htParams.Add("SerialNumber", txtSerialNumber.Text.Trim());
                if (txtStudentName.Text.Trim().Length > 0) htParams.Add("StudentName", txtStudentName.Text.Trim());
                DataTable dt = Receipt_And_PrintManager.GetReceiptList(htParams);
                // dt.Select() returns a separate array of rows, so rows can be removed from dt
                // inside the loop without breaking the enumeration.
                foreach (DataRow dr in dt.Select())
                {
                    // Rows of other classes are dropped by name. Kept rows show PayTypeName "1" as
                    // 现金 and any other value as 刷卡.
                    if (cmbClass.SelectedIndex > 0 && dr["ClassName"].ToString() != cmbClass.Text) dt.Rows.Remove(dr);
                    else dr["PayTypeName"] = dr["PayTypeName"].ToString() == "1" ? "现金" : "刷卡";
                }
                dgvReceipt.DataSource = dt;
                dgvReceipt.Columns["SysNO"].Visible = false;
                string[] headers = { "流水号", "支付方式", "班级", "姓名", "学号", "收费人", "收费时间", "金额" };
                // Headers are set by position starting at column 1, skipping column 0, so these
                // eight columns must follow in this order.
                for (int i = 0; i < headers.Length; i++) dgvReceipt.Columns[i + 1].HeaderText = headers[i];
                // Refreshes the items for whatever row is current after rebinding; the item grid
                // is empty when no receipt comes back.
                dgvReceipt_SelectionChanged(null, null);
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        /// <summary>Shows the items of the chosen receipt, in the columns the receipt print takes.</summary>
        private void dgvReceipt_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // The columns exist even with no receipt, so the header loop below always finds
                // five columns.
                DataTable dtItem = new DataTable { Columns = { "Name", "Value", "Count", "SUMValue", "Reason" } };
                currentReceipt = null;
                if (dgvReceipt.CurrentRow != null && dgvReceipt.CurrentRow.DataBoundItem != null)
                {
                    DataRowView dr = dgvReceipt.CurrentRow.DataBoundItem as DataRowView;
                    currentReceipt = Receipt_And_PrintManager.GetCurrentReceipt(Receipt_And_PrintManager.GetReceipt(dr["SysNO"].ToString()));
                    // TotalSUMValue is taken from the list row through GetMoney_Token, replacing
                    // what GetCurrentReceipt set.
                    currentReceipt.TotalSUMValue = Receipt_And_PrintManager.GetMoney_Token(dr["TotalSUMValue"].ToString());
                    foreach (FinancialReceiptItem item in currentReceipt.ItemList)
                    {
                        dtItem.Rows.Add(item.Project.Name, item.Project.Value, item.Count, item.SUMValue, item.Reason);
                    }
                }
                dgvItem.DataSource = dtItem;
                string[] headers = { "收费项目", "单价", "数量", "金额", "理由" };
                for (int i = 0; i < headers.Length; i++) dgvItem.Columns[i].HeaderText = headers[i];
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (currentReceipt == null) return;
                // A copy of the item table goes to the print together with the receipt it lists.
                FinancialReportManager.PrintReport_FinancialReceipt(currentReceipt, (dgvItem.DataSource as DataTable).Copy());
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }
    }
}
