/*
 * Builds a class filter and date range, then fills the grid with per-student attendance figures
 * and can export the grid to Excel. The class is passed as a numeric id, -1 for the all-classes
 * row. The end date is moved forward one day before the query.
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
    /// 学生考勤：按班级和日期区间统计幼儿的出勤天数
    /// </summary>
    public partial class frmWorkCheckStudent : BaseForm
    {
        public frmWorkCheckStudent()
        {
            InitializeComponent();
        }

        private void frmWorkCheckStudent_Load(object sender, EventArgs e)
        {
            CommonOperation.SetDataGridStyle(dgvStudent);
            DataTable dt = new DataTable();
            dt.Columns.Add("SysNO", typeof(long));
            dt.Columns.Add("ClassName", typeof(string));
            // -1 is the value of the all-classes row, placed first so binding selects it by
            // default.
            dt.Rows.Add(-1L, "所有");
            foreach (Interface.Persistence.ClassInfo_ID c in Total.ClassList)
            {
                dt.Rows.Add(c.class_id, c.name);
            }
            cmbClass.DataSource = dt;
            cmbClass.DisplayMember = "ClassName";
            cmbClass.ValueMember = "SysNO";
            // First day of the current month, e.g. on the 5th AddDays(1 - 5) moves back 4 days to
            // the 1st.
            dtpStart.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            ucCommonProgress ucCommon = new ucCommonProgress();
            try
            {
                // Only dates are compared; returning here still runs finally, which resets the
                // cursor.
                if (dtpStart.Value.Date > dtpEnd.Value.Date)
                {
                    MsgManager.Warn("开始日期不能晚于结束日期");
                    return;
                }
                this.Cursor = Cursors.WaitCursor;
                this.Controls.Add(ucCommon);
                ucCommon.BringToFront();
                // Centres the progress control using the form's outer size.
                ucCommon.Location = new Point((this.Width - ucCommon.Width) / 2, (this.Height - ucCommon.Height) / 2);
                ucCommon.Show();
                // 结束日期当天也统计在内
                dgvStudent.DataSource = WorkCheckManager.GetStudentStatisticsUI(dtpStart.Value.Date, dtpEnd.Value.Date.AddDays(1), (long)cmbClass.SelectedValue, ucCommon);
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
                DataTable dt = CommonOperation.GetGridExportTable(dgvStudent);
                // A null table from the export helper means there is no data, so the user is
                // warned instead.
                if (dt == null)
                {
                    MsgManager.Warn("没有数据导出");
                    return;
                }
                ExcelOperation2.ExcelExportByDialog(dt, "学生考勤");
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }
    }
}
