/*
 * Fills a group filter and a date range, then fills the grid with per-employee statistics for that
 * range and can export the grid to Excel. Load must run first so the group list and start date are
 * set. The query reads the group by its displayed text and moves the end date forward one day
 * before passing it on.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using VELLENO.Common;
using VELLENO.Common.CommonForm;

namespace DALDEFEN.ClientBiz.Attendance
{
    /// <summary>
    /// 员工考勤：按组别和日期区间统计员工的迟到、早退、缺勤
    /// </summary>
    public partial class frmWorkCheckEmployee : BaseForm
    {
        public frmWorkCheckEmployee()
        {
            InitializeComponent();
        }

        private void frmWorkCheckEmployee_Load(object sender, EventArgs e)
        {
            CommonOperation.SetDataGridStyle(dgvEmployee);
            // 组别名称中含“所有”时统计全部员工
            cmbGroup.Items.Add("所有");
            try
            {
                // If reading the groups fails, the error is shown and the combo keeps only the
                // all-groups entry, which the SelectedIndex = 0 below still selects.
                foreach (Interface.Persistence.DataEnumeration_bs item in DALDEFEN.ClientBiz.SystemSetting.DataEnumerationManager_bs.Get_List_EmployeeGroup())
                {
                    cmbGroup.Items.Add(item.name);
                }
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
            cmbGroup.SelectedIndex = 0;
            // Start date becomes the first of the current month: on the 17th, AddDays(1 - 17)
            // moves back 16 days to the 1st.
            dtpStart.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            ucCommonProgress ucCommon = new ucCommonProgress();
            try
            {
                // Only dates are compared, so equal days pass; returning here inside try still
                // runs the finally block, which resets the cursor.
                if (dtpStart.Value.Date > dtpEnd.Value.Date)
                {
                    MsgManager.Warn("开始日期不能晚于结束日期");
                    return;
                }
                this.Cursor = Cursors.WaitCursor;
                this.Controls.Add(ucCommon);
                ucCommon.BringToFront();
                // Centres the progress control on the form's outer size, e.g. an 800-wide form and
                // a 200-wide control give x = 300.
                ucCommon.Location = new Point((this.Width - ucCommon.Width) / 2, (this.Height - ucCommon.Height) / 2);
                ucCommon.Show();
                // 结束日期当天也统计在内
                dgvEmployee.DataSource = WorkCheckManager.GetEmployeeStatisticsUI(dtpStart.Value.Date, dtpEnd.Value.Date.AddDays(1), cmbGroup.Text, ucCommon);
            }
            catch (Exception err)
            {
                MsgManager.OnError(err.Message);
            }
            finally
            {
                this.Controls.Remove(ucCommon);
                this.Cursor = Cursors.Default;
            }
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = CommonOperation.GetGridExportTable(dgvEmployee);
                // A null table means there is nothing to export, so the user is warned and no save
                // dialog opens.
                if (dt == null)
                {
                    MsgManager.Warn("没有数据导出");
                    return;
                }
                ExcelOperation2.ExcelExportByDialog(dt, "员工考勤");
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }
    }
}
