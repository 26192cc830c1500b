/*
 * Lets the user pick a class and then a student, and edits that student's exam records in a grid
 * bound to a DataTable. Choosing a student or pressing 查询 loads the exams into examList and
 * rebuilds the table. Save, delete and print find grid rows in examList through the hidden SysNO
 * column, so they only work after a query has run. Save writes every added or changed row and then
 * reloads. Dates are converted to and from stored timestamps through CommonOperation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VELLENO.Common;
using DALDEFEN.ClientBiz;
using DALDEFEN.ClientBiz.Files;
using Interface.Persistence;
using VELLENO.ClientBiz.Files;
using VELLENO.Client.Report.Health;

namespace VELLENO.Client.UI.Health
{
    /// <summary>
    /// 体检管理: the exams of one child, edited in the grid (新增 adds a row, 保存 writes new and changed rows).
    /// </summary>
    public partial class frmPhysicalExaminationManagement : VELLENO.Common.CommonForm.BaseForm
    {
        /// <summary>
        /// Exams of the last queried student. Grid rows are matched against this list by id, so it
        /// must be reloaded together with the grid.
        /// </summary>
        List<HealthExam> examList = new List<HealthExam>();

        public frmPhysicalExaminationManagement()
        {
            InitializeComponent();
        }

        private void frmPhysicalExaminationManagement_Load(object sender, EventArgs e)
        {
            CommonOperation.SetDataGridStyle_Input(dgvExam);
            cmbClass.DisplayMember = "name";
            cmbClass.ValueMember = "class_id";
            // Binding the list can raise SelectedIndexChanged, which fills the student box for the
            // first class.
            cmbClass.DataSource = Total.ClassList.ToList();
        }

        private void cmbClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                cmbStudent.DisplayMember = "Name";
                cmbStudent.ValueMember = "SysNO";
                // Setting this DataSource raises cmbStudent's SelectedIndexChanged, which is wired
                // to btnQuery_Click, so the grid reloads for the first student of the class.
                cmbStudent.DataSource = StudentManager.GetStutentInfoList(cmbClass.SelectedValue.ToString());
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private string StudentSysNO
        {
            // Returns an empty string when no student is selected; the query handler then loads
            // nothing.
            get { return cmbStudent.SelectedValue == null ? string.Empty : cmbStudent.SelectedValue.ToString(); }
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                if (StudentSysNO == string.Empty) return;
                examList = HealthExamManager.Get_List(StudentSysNO);
                // SysNO holds the exam id and is hidden below; the other five columns are what the
                // user edits.
                DataTable dt = new DataTable { Columns = { "SysNO", "体检名称", "体检日期", "身高", "体重", "备注" } };
                foreach (HealthExam exam in examList)
                {
                    dt.Rows.Add(exam.id, exam.record_name, CommonOperation.GetDateTimeFromTimeStamp(exam.recorded_at).ToString("yyyy-MM-dd"),
                        exam.basic_height, exam.basic_weight, exam.memo);
                }
                // Marks every loaded row as Unchanged, so that save picks up only rows the user
                // added or edited.
                dt.AcceptChanges();
                dgvExam.DataSource = dt;
                dgvExam.Columns["SysNO"].Visible = false;
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void btnAddNew_Click(object sender, EventArgs e)
        {
            DataTable dt = dgvExam.DataSource as DataTable;
            if (dt == null) return;
            // The new row gets an empty SysNO, which matches no exam, so save builds a new
            // HealthExam for it; its date defaults to today. Nothing happens before the first
            // query, because no table is bound yet.
            dt.Rows.Add(string.Empty, string.Empty, DateTime.Today.ToString("yyyy-MM-dd"));
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = dgvExam.DataSource as DataTable;
                if (dt == null) return;
                // Commits the cell and the row still being edited, so their values and RowState
                // are visible to the loop.
                dgvExam.EndEdit();
                BindingContext[dt].EndCurrentEdit();
                foreach (DataRow dr in dt.Rows)
                {
                    // Unchanged and deleted rows are skipped.
                    if (dr.RowState != DataRowState.Added && dr.RowState != DataRowState.Modified) continue;
                    // Validation stops at the first bad row. Rows written earlier in the loop stay
                    // saved, and the grid is not reloaded.
                    if (dr["体检名称"].ToString().Trim() == string.Empty)
                    {
                        MsgManager.Warn("请输入体检名称");
                        return;
                    }
                    DateTime date;
                    if (!DateTime.TryParse(dr["体检日期"].ToString(), out date))
                    {
                        MsgManager.Warn("体检日期不正确");
                        return;
                    }
                    // Ids are compared as strings. A new row's empty SysNO matches nothing, so a
                    // fresh exam is built with empty head, surgery, medicine and other parts.
                    HealthExam exam = examList.FirstOrDefault(x => x.id.ToString() == dr["SysNO"].ToString())
                        ?? new HealthExam { head = new Health_Head(), surgery = new Health_Surgery(), medicine = new Health_Medicine(), other = new Health_Other() };
                    exam.student_id = long.Parse(StudentSysNO);
                    exam.record_name = dr["体检名称"].ToString().Trim();
                    exam.recorded_at = CommonOperation.GetTimeStamp(date);
                    exam.basic_height = dr["身高"].ToString().Trim();
                    exam.basic_weight = dr["体重"].ToString().Trim();
                    exam.memo = dr["备注"].ToString().Trim();
                    // An id of 0 means the exam is not stored yet, so it is inserted; any other id
                    // is updated.
                    if (exam.id == 0)
                    {
                        HealthExamManager.Insert(StudentSysNO, exam);
                    }
                    else
                    {
                        HealthExamManager.Update(StudentSysNO, exam);
                    }
                }
                MsgManager.Show("保存成功");
                // Reloading picks up the stored ids and resets the row states.
                btnQuery_Click(null, null);
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private HealthExam SelectedExam()
        {
            // Returns null when there is no current row. A row added but not yet saved has an
            // empty SysNO, so it also gives null.
            if (dgvExam.CurrentRow == null || dgvExam.CurrentRow.DataBoundItem == null) return null;
            string id = (dgvExam.CurrentRow.DataBoundItem as DataRowView)["SysNO"].ToString();
            return examList.FirstOrDefault(x => x.id.ToString() == id);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                HealthExam exam = SelectedExam();
                if (exam == null) return;
                if (MsgManager.Ask("是否删除该条数据?") == DialogResult.No) return;
                HealthExamManager.Delete(StudentSysNO, exam.id.ToString());
                btnQuery_Click(null, null);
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
                HealthExam exam = SelectedExam();
                // The student is looked up in the shared Total.StudentList by the selected SysNO.
                // Printing does nothing if either the exam or the student is missing.
                StudentInfo student = Total.StudentList.FirstOrDefault(s => s.id.ToString() == StudentSysNO);
                if (exam == null || student == null) return;
                // The age is computed by passing a one-row Birthday/Age table through
                // SetStudentAge. The result is then copied onto the student before the report is
                // printed.
                DataTable dt = new DataTable { Columns = { "Birthday", "Age" } };
                dt.Rows.Add(student.basic.birthday, string.Empty);
                VELLENO.ClientBiz.CommonBiz.SetStudentAge(dt);
                student.basic.age = dt.Rows[0]["Age"].ToString();
                HealthReportManager.PrintReport_StudentSingle(student, exam);
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }
    }
}
