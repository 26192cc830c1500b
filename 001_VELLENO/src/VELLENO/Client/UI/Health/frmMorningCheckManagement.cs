/*
 * Lists, adds, deletes and prints the morning checks of one class over a date range. The query
 * loads every MorningCheck_bs and keeps those whose check date lies in the range. It turns each of
 * their students in the class into a row that carries the check's id. Delete and the single print
 * act on the whole check of the current row, while the summary print takes the grid as it stands.
 * recordList keeps the last query's checks for the single print.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VELLENO.Common;
using DALDEFEN.ClientBiz;
using DALDEFEN.ClientBiz.Health;
using Interface.Persistence;
using VELLENO.Interfaces.Persistence;
using VELLENO.Client.Report.Health;

namespace VELLENO.Client.UI.Health
{
    /// <summary>
    /// 晨检管理: the checks of a date range and class. 新增 puts a row for each child of the class in the
    /// grid, dated 开始日期; 保存 sends the new rows as one check.
    /// </summary>
    public partial class frmMorningCheckManagement : VELLENO.Common.CommonForm.BaseForm
    {
        // The index + 1 is the check_status_id, as PrintReport_MorningCheckSUM counts them.
        static readonly string[] CheckStatus = { "正常", "偏低", "偏高", "高烧" };
        /// <summary>
        /// Checks from the last query; the single print finds the current row's check here by its
        /// id.
        /// </summary>
        List<MorningCheck_bs> recordList = new List<MorningCheck_bs>();

        public frmMorningCheckManagement()
        {
            InitializeComponent();
        }

        private void frmMorningCheckManagement_Load(object sender, EventArgs e)
        {
            CommonOperation.SetDataGridStyle_Input(dgvCheck);
            cmbClass.DisplayMember = "name";
            cmbClass.ValueMember = "class_id";
            cmbClass.DataSource = Total.ClassList;
            // The grid is filled at once for the default dates and the class the binding selects.
            btnQuery_Click(null, null);
        }

        private DataTable NewTable()
        {
            // The first three columns hold ids and are hidden; save and print read them by name.
            return new DataTable { Columns = { "RecordSysNO", "StudentSysNO", "CheckStatusSysNO", "日期", "班级", "姓名", "体温", "状态", "家长嘱托", "备注" } };
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                recordList = MorningCheckManager_bs.Get_List();
                DataTable dt = NewTable();
                foreach (MorningCheck_bs record in recordList)
                {
                    DateTime date = CommonOperation.GetDateTimeFromTimeStamp(record.checked_at).Date;
                    // Both ends are compared by date only, so a check made on the end date itself
                    // is still shown.
                    if (date < dtpBegin.Value.Date || date > dtpEnd.Value.Date) continue;
                    foreach (MorningCheck_Student_bs item in record.students)
                    {
                        StudentInfo student = Total.StudentList.FirstOrDefault(s => s.id == item.student_id);
                        if (student == null || student.basic.class_id.ToString() != cmbClass.SelectedValue.ToString()) continue;
                        // Every student row repeats the check's id, so one check spreads over
                        // several rows that delete and print treat as one.
                        dt.Rows.Add(record.id, item.student_id, item.check_status_id, date.ToString("yyyy-MM-dd"), student.basic.class_name,
                            student.basic.name, item.temperature, item.check_status_name, item.relative_words, item.memo);
                    }
                }
                // Loaded rows become Unchanged, so save sees only rows added later; edits to
                // loaded rows are never sent.
                dt.AcceptChanges();
                dgvCheck.DataSource = dt;
                foreach (string column in new[] { "RecordSysNO", "StudentSysNO", "CheckStatusSysNO" }) dgvCheck.Columns[column].Visible = false;
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void btnAddNew_Click(object sender, EventArgs e)
        {
            DataTable dt = dgvCheck.DataSource as DataTable;
            if (dt == null) return;
            foreach (StudentInfo student in Total.StudentList.Where(s => s.basic.class_id.ToString() == cmbClass.SelectedValue.ToString()))
            {
                // Each row starts as 正常, with status id "1" (index 0 + 1) and 36.5. Its 日期 cell is
                // for display only, because save reads the date from dtpBegin when it runs.
                dt.Rows.Add(string.Empty, student.id, "1", dtpBegin.Value.ToString("yyyy-MM-dd"), student.basic.class_name, student.basic.name, "36.5", CheckStatus[0]);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = dgvCheck.DataSource as DataTable;
                if (dt == null) return;
                dgvCheck.EndEdit();
                // Commits the cell being edited, so the last edit reaches the DataRow before it is
                // read.
                BindingContext[dt].EndCurrentEdit();
                MorningCheck_bs record = new MorningCheck_bs();
                record.checked_at = CommonOperation.GetTimeStamp(dtpBegin.Value.Date);
                long recorder;
                // If the login id is not a number, TryParse leaves recorder at 0.
                long.TryParse(AppConst.LoginUserSysNO, out recorder);
                record.recorder_id = record.writer_id = recorder;
                record.memo = string.Empty;
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr.RowState != DataRowState.Added) continue;
                    // The status text must equal one entry of CheckStatus after trimming; 偏高 has
                    // index 2 and is stored as check_status_id 3.
                    int status = Array.IndexOf(CheckStatus, dr["状态"].ToString().Trim());
                    if (status < 0)
                    {
                        MsgManager.Warn("状态只能是" + string.Join("、", CheckStatus));
                        return;
                    }
                    record.students.Add(new MorningCheck_Student_bs
                    {
                        student_id = long.Parse(dr["StudentSysNO"].ToString()),
                        temperature = dr["体温"].ToString().Trim(),
                        check_status_id = status + 1,
                        check_status_name = CheckStatus[status],
                        relative_words = dr["家长嘱托"].ToString().Trim(),
                        memo = dr["备注"].ToString().Trim()
                    });
                }
                // With no added rows, nothing is written and no message is shown.
                if (record.students.Count == 0) return;
                MorningCheckManager_bs.Insert(record);
                MsgManager.Show("保存成功");
                btnQuery_Click(null, null);
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private string SelectedRecordSysNO()
        {
            // Empty when there is no current row, and also for an added row that is not yet saved,
            // whose RecordSysNO is empty.
            if (dgvCheck.CurrentRow == null || dgvCheck.CurrentRow.DataBoundItem == null) return string.Empty;
            return (dgvCheck.CurrentRow.DataBoundItem as DataRowView)["RecordSysNO"].ToString();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                string id = SelectedRecordSysNO();
                if (id == string.Empty) return;
                if (MsgManager.Ask("是否删除该日晨检记录?") == DialogResult.No) return;
                // Deletes the whole check, so every student row with this RecordSysNO goes, not
                // only the current one.
                MorningCheckManager_bs.Delete(id);
                btnQuery_Click(null, null);
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void btnPrintSingle_Click(object sender, EventArgs e)
        {
            try
            {
                string id = SelectedRecordSysNO();
                // An unsaved row's empty id matches no check, so nothing is printed.
                MorningCheck_bs record = recordList.FirstOrDefault(r => r.id.ToString() == id);
                if (record == null) return;
                EmployeeInfo_bs employee = (Total.EmployeeList ?? new List<EmployeeInfo_bs>()).FirstOrDefault(x => x.id == record.recorder_id);
                MorningCheckRecord report = new MorningCheckRecord();
                report.RecordTime = CommonOperation.GetDateTimeFromTimeStamp(record.checked_at).ToString("yyyy-MM-dd");
                report.Memo = record.memo;
                // The recorder's name is printed as both recorder and writer, and is empty when no
                // employee matches.
                report.RecorderName = report.WriterName = employee == null ? string.Empty : employee.basic.name;
                // Clone gives the same columns with no rows; the filter then copies in every grid
                // row of this check, which covers only the shown class and dates.
                DataTable dt = (dgvCheck.DataSource as DataTable).Clone();
                foreach (DataRow dr in (dgvCheck.DataSource as DataTable).Select("RecordSysNO = '" + id + "'")) dt.ImportRow(dr);
                HealthReportManager.PrintReport_MorningCheckSingle(report, dt);
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void btnPrintSUM_Click(object sender, EventArgs e)
        {
            DataTable dt = dgvCheck.DataSource as DataTable;
            if (dt == null) return;
            // The report gets a copy that holds every row now in the grid, unsaved added rows too,
            // and the range is labelled as begin 至 end.
            HealthReportManager.PrintReport_MorningCheckSUM(dt.Copy(), dtpBegin.Value.ToString("yyyy-MM-dd") + " 至 " + dtpEnd.Value.ToString("yyyy-MM-dd"));
        }
    }
}
