/*
 * Builds a billing report for a date range. On load it fills the class picker, adds a "所有" entry
 * at index 0 with class_id -1, and ticks every fee item in the checklist. Picking a class refills
 * the child picker through CommonBiz.InitStudent. The query gathers the filters into a Hashtable
 * and binds the DataTable that FinancialReportFormManager.GetReport returns to dgvReport. Print
 * and Excel export both read that bound table back, so they only produce output after a query has
 * filled it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VELLENO.Common;
using DALDEFEN.ClientBiz;
using VELLENO.ClientBiz.Files;
using VELLENO.ClientBiz.Financial;
using VELLENO.Client.Report.Financial;

namespace VELLENO.Client.UI.Financial
{
    /// <summary>
    /// 财务统计报表: what was billed in a date range, per class or per child, in the ticked fee items.
    /// </summary>
    public partial class frmFinancialReport : VELLENO.Common.CommonForm.BaseForm
    {
        public frmFinancialReport()
        {
            InitializeComponent();
        }

        private void frmFinancialReport_Load(object sender, EventArgs e)
        {
            try
            {
                CommonOperation.SetDataGridStyle(dgvReport);
                List<Interface.Persistence.ClassInfo_ID> classList = Total.ClassList;
                // The "所有" entry at index 0 is why the query adds ClassSysNO only when
                // SelectedIndex is above 0.
                classList.Insert(0, new Interface.Persistence.ClassInfo_ID { class_id = -1, name = "所有" });
                cmbClass.DisplayMember = "name";
                cmbClass.ValueMember = "class_id";
                cmbClass.DataSource = classList;
                // Checked items are read back in btnQuery_Click as DataRowView rows with a SysNO
                // column.
                clbProject.DataSource = FinancialProjectManager.GetProjectList(new Hashtable());
                clbProject.DisplayMember = "Name";
                clbProject.ValueMember = "SysNO";
                // Every fee item starts ticked, so a first query covers all of them.
                for (int i = 0; i < clbProject.Items.Count; i++) clbProject.SetItemChecked(i, true);
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void cmbClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                VELLENO.ClientBiz.CommonBiz.InitStudent(cmbStudent, cmbClass.SelectedValue.ToString());
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                Hashtable htParams = new Hashtable();
                htParams.Add("HostType", rbClass.Checked ? "Class" : "Student");
                // The range is widened to whole days: the same date in both pickers sends 00:00:00
                // and 23:59:59 of that day, so the whole day is included.
                htParams.Add("StartTime", dtpBegin.Value.ToString("yyyy-MM-dd") + " 00:00:00");
                htParams.Add("EndTime", dtpEnd.Value.ToString("yyyy-MM-dd") + " 23:59:59");
                // Index 0 on either picker adds no key, so the report is not narrowed by class or
                // child.
                if (cmbClass.SelectedIndex > 0) htParams.Add("ClassSysNO", cmbClass.SelectedValue.ToString());
                if (cmbStudent.SelectedIndex > 0) htParams.Add("StudentSysNO", cmbStudent.SelectedValue.ToString());
                // The ticked items' SysNO values go as a List<string>; with nothing ticked the
                // list is empty, not missing.
                htParams.Add("ProjectSysNO", clbProject.CheckedItems.Cast<DataRowView>().Select(r => r["SysNO"].ToString()).ToList());
                dgvReport.DataSource = FinancialReportFormManager.GetReport(htParams);
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Reads back the table the last query bound; before any query, or with no rows, it
            // warns and stops.
            DataTable dt = dgvReport.DataSource as DataTable;
            if (dt == null || dt.Rows.Count == 0)
            {
                MsgManager.Warn("没有数据打印");
                return;
            }
            FinancialReportManager.PrintReport_FinancialReport(dt);
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            DataTable dt = dgvReport.DataSource as DataTable;
            if (dt == null || dt.Rows.Count == 0)
            {
                MsgManager.Warn("没有数据导出");
                return;
            }
            // A copy is handed over, so changes made during export do not reach the table the grid
            // shows.
            ExcelOperation2.ExcelExportByDialog(dt.Copy(), "财务统计报表");
        }
    }
}
