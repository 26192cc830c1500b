/*
 * Runs one of five attendance reports, chosen by the string codes "1" to "5", for an optional
 * class and a date range. The query goes through ReportCenterManager.GetAnalysedData, and the
 * first table of the returned DataSet is shown in the grid. Column headers are renamed through the
 * Headers map. The last DataSet and its report code are kept in fields, so Export writes the
 * queried result with ReportCenterManager.SetExcel even if the combos have changed since.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using VELLENO.Common;
using VELLENO.Common.CommonForm;

namespace DALDEFEN.ClientBiz.Attendance
{
    /// <summary>
    /// 报表中心：ReportCenterManager 的五种考勤报表，查询后导出为Excel
    /// </summary>
    public partial class frmReportCenter : BaseForm
    {
        /// <summary>
        /// Stays null until a query succeeds, and Export refuses to run while it is null.
        /// </summary>
        private DataSet dsReport;
        private string ReportType;
        /// <summary>
        /// Maps result column names to display headers. A column that is not listed keeps its own
        /// name as its header.
        /// </summary>
        private static readonly Dictionary<string, string> Headers = new Dictionary<string, string>
        {
            { "CheckDate", "日期" }, { "ClassName", "班级" }, { "StudentName", "幼儿姓名" }, { "StudentID", "学号" }, { "SUM", "合计" },
            { "GroupName", "组别" }, { "EmployeeName", "姓名" }, { "MaxCount", "应出勤" }, { "Fully", "全勤" }, { "ArriveLate", "迟到" },
            { "LeaveEarly", "早退" }, { "NoRecordMorning", "上午未打卡" }, { "NoRecordAfternoon", "下午未打卡" }, { "NoAttendence", "缺勤" }, { "DayOffInfo", "请假" }
        };

        public frmReportCenter()
        {
            InitializeComponent();
        }

        private void frmReportCenter_Load(object sender, EventArgs e)
        {
            CommonOperation.SetDataGridStyle(dgvReport);
            DataTable report = new DataTable();
            report.Columns.Add("SysNO", typeof(string));
            report.Columns.Add("ReportName", typeof(string));
            report.Rows.Add("1", "幼儿缺勤登记");
            report.Rows.Add("2", "幼儿点名收费登记表");
            report.Rows.Add("3", "各班级每月出勤统计表");
            report.Rows.Add("4", "各班级每日出勤表");
            report.Rows.Add("5", "教职工考勤月报表");
            cmbReport.DataSource = report;
            cmbReport.DisplayMember = "ReportName";
            cmbReport.ValueMember = "SysNO";

            DataTable dt = new DataTable();
            dt.Columns.Add("SysNO", typeof(string));
            dt.Columns.Add("ClassName", typeof(string));
            // The "-1" all-classes entry comes first, followed by each class id converted to a
            // string.
            dt.Rows.Add("-1", "所有");
            foreach (Interface.Persistence.ClassInfo_ID c in Total.ClassList)
            {
                dt.Rows.Add(c.class_id.ToString(), c.name);
            }
            cmbClass.DataSource = dt;
            cmbClass.DisplayMember = "ClassName";
            cmbClass.ValueMember = "SysNO";
            // The start date defaults to the first day of this month. On the 17th, AddDays(1 - 17)
            // moves back 16 days to the 1st. dtpEnd keeps its default value.
            dtpStart.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
        }

        /// <summary>
        /// Indexes 0 and 1 are reports "1" and "2". A disabled cmbClass still keeps its selection,
        /// and btnQuery passes that value for every report.
        /// </summary>
        private void cmbReport_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 只有报表1和2按班级统计
            cmbClass.Enabled = cmbReport.SelectedIndex < 2;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the dates are compared, so the time parts are ignored, and equal dates are
                // accepted.
                if (dtpStart.Value.Date > dtpEnd.Value.Date)
                {
                    MsgManager.Warn("开始日期不能晚于结束日期");
                    return;
                }
                this.Cursor = Cursors.WaitCursor;
                // Saved for Export. For an end date of 31 March, the query receives 1 April as its
                // end bound.
                ReportType = cmbReport.SelectedValue.ToString();
                // 结束日期当天也统计在内
                dsReport = ReportCenterManager.GetAnalysedData(ReportType, cmbClass.SelectedValue.ToString(),
                    dtpStart.Value.ToString(AppConst.DatePattern), dtpEnd.Value.Date.AddDays(1).ToString(AppConst.DatePattern));
                dgvReport.DataSource = dsReport.Tables[0];
                // Headers are set after binding because the grid builds its columns from the table
                // at that point.
                foreach (DataGridViewColumn c in dgvReport.Columns)
                {
                    if (Headers.ContainsKey(c.Name)) c.HeaderText = Headers[c.Name];
                }
            }
            catch (Exception err)
            {
                MsgManager.OnError(err.Message);
            }
            finally
            {
                // Runs on every exit, including the early return after the date warning.
                this.Cursor = Cursors.Default;
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                if (dsReport == null)
                {
                    MsgManager.Warn("请先查询报表");
                    return;
                }
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Filter = @"Execl files (*.xls)|*.xls";
                dialog.Title = @"保存为Excel文件";
                dialog.FileName = cmbReport.Text + DateTime.Now.ToString("_yyyy-MM-dd_HHmm");
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Uses the stored ReportType and dsReport, not the current combo selection.
                    ReportCenterManager.SetExcel(ReportType, dialog.FileName, dsReport);
                    MsgManager.Show("导出完成");
                }
            }
            catch (Exception ex)
            {
                // Unlike the query path, this passes the whole exception rather than only its
                // message.
                MsgManager.OnError(ex);
            }
        }
    }
}
