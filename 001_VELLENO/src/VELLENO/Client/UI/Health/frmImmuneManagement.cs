/*
 * Manages immunisation records. The query loads every record through ImmuneManager.Get_List into
 * recordList, filters it in memory by vaccine name and chosen child, and shows it through
 * GetShowTable. 新增 appends a row. 保存 inserts one record per added row and lists every target child
 * on it. Saved records can only be deleted, not edited. Both print buttons read recordList as the
 * last query loaded it, and they look students up in Total.StudentList.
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
    /// 免疫管理: the immunisations by vaccine and by child. A row added in the grid is saved for the chosen
    /// child, or for every child of the class when 所有 is chosen.
    /// </summary>
    public partial class frmImmuneManagement : VELLENO.Common.CommonForm.BaseForm
    {
        /// <summary>
        /// Every record from the last Get_List call, unfiltered; the print handlers read it, so it
        /// only changes on the next query.
        /// </summary>
        List<ImmuneRecord_bs> recordList = new List<ImmuneRecord_bs>();

        public frmImmuneManagement()
        {
            InitializeComponent();
        }

        private void frmImmuneManagement_Load(object sender, EventArgs e)
        {
            CommonOperation.SetDataGridStyle_Input(dgvImmune);
            cmbClass.DisplayMember = "name";
            cmbClass.ValueMember = "class_id";
            // cmbStudent is filled for the chosen class through cmbClass_SelectedIndexChanged.
            cmbClass.DataSource = Total.ClassList;
            btnQuery_Click(null, null);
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

        private string StudentSysNO
        {
            // "-1" means no child filter to the query and every child of the class to the save.
            get { return cmbStudent.SelectedValue == null ? "-1" : cmbStudent.SelectedValue.ToString(); }
        }

        /// <summary>The column names are those PrintReport_ImmuneByImmune reads.</summary>
        private DataTable GetShowTable(IEnumerable<ImmuneRecord_bs> records)
        {
            // SysNO holds the record id and is empty for rows added in the grid; Qty is the number
            // of students on the record. btnAddNew_Click fills these columns by position, so the
            // order matters.
            DataTable dt = new DataTable { Columns = { "SysNO", "ImmuneName", "ImmuneSubName", "ImmuneTime", "ImmuneDescription", "Memo", "Qty" } };
            foreach (ImmuneRecord_bs r in records)
            {
                // created_at is a timestamp turned into yyyy-MM-dd text; the save parses that text
                // back with DateTime.TryParse.
                dt.Rows.Add(r.id, r.name, r.sub_name, CommonOperation.GetDateTimeFromTimeStamp(r.created_at).ToString("yyyy-MM-dd"), r.description, r.memo, r.students.Count);
            }
            // AcceptChanges marks the loaded rows Unchanged, so btnSave_Click, which takes only
            // Added rows, never inserts them again.
            dt.AcceptChanges();
            return dt;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                recordList = ImmuneManager.Get_List();
                string name = txtImmuneName.Text.Trim();
                // The name match is a substring test, and an empty box matches every record. A
                // null name counts as empty, so it only matches an empty box.
                dgvImmune.DataSource = GetShowTable(recordList.Where(r => (r.name ?? string.Empty).Contains(name)
                    && (StudentSysNO == "-1" || r.students.Any(s => s.student_id.ToString() == StudentSysNO))));
                dgvImmune.Columns["SysNO"].Visible = false;
                string[] headers = { "疫苗", "剂次", "接种日期", "说明", "备注", "人数" };
                // Headers go by position from column 1, in the column order GetShowTable creates.
                for (int i = 0; i < headers.Length; i++) dgvImmune.Columns[i + 1].HeaderText = headers[i];
                dgvImmune.Columns["Qty"].ReadOnly = true;
                // ImmuneManager has no update, so a saved record is not typed in; new rows stay typable
                foreach (DataGridViewRow row in dgvImmune.Rows) row.ReadOnly = true;
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void btnAddNew_Click(object sender, EventArgs e)
        {
            DataTable dt = dgvImmune.DataSource as DataTable;
            if (dt == null) return;
            // Fills the first four columns in order: an empty SysNO, the typed vaccine name, an
            // empty dose and today's date. The row is Added and stays editable because the
            // read-only loop ran before it existed.
            dt.Rows.Add(string.Empty, txtImmuneName.Text.Trim(), string.Empty, DateTime.Today.ToString("yyyy-MM-dd"));
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = dgvImmune.DataSource as DataTable;
                if (dt == null) return;
                // Both calls commit an edit still open in a cell, so the last typed value is in
                // the DataRow before RowState and the values are read.
                dgvImmune.EndEdit();
                BindingContext[dt].EndCurrentEdit();
                // The target children are worked out once: the whole chosen class when
                // StudentSysNO is "-1", otherwise just that child. With a class of 20 children and
                // no child chosen, each new record lists 20 students.
                List<StudentInfo> students = Total.StudentList.Where(s => StudentSysNO == "-1"
                    ? s.basic.class_id.ToString() == cmbClass.SelectedValue.ToString() : s.id.ToString() == StudentSysNO).ToList();
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr.RowState != DataRowState.Added) continue;
                    DateTime date;
                    // Checking happens row by row inside the insert loop. Rows before the failing
                    // one are already inserted when it returns, and the success message and
                    // requery are skipped.
                    if (dr["ImmuneName"].ToString().Trim() == string.Empty || !DateTime.TryParse(dr["ImmuneTime"].ToString(), out date))
                    {
                        MsgManager.Warn("请输入疫苗名称和接种日期");
                        return;
                    }
                    ImmuneRecord_bs record = new ImmuneRecord_bs();
                    record.name = dr["ImmuneName"].ToString().Trim();
                    record.sub_name = dr["ImmuneSubName"].ToString().Trim();
                    record.created_at = CommonOperation.GetTimeStamp(date);
                    record.description = dr["ImmuneDescription"].ToString().Trim();
                    record.memo = dr["Memo"].ToString().Trim();
                    record.immune.name = record.name;
                    foreach (StudentInfo s in students) record.students.Add(new ImmuneStudent { student_id = s.id });
                    ImmuneManager.Insert(record);
                }
                MsgManager.Show("保存成功");
                // The requery rebuilds the table, so the inserted rows come back with their ids
                // and locked.
                btnQuery_Click(null, null);
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private DataRow SelectedRow()
        {
            if (dgvImmune.CurrentRow == null || dgvImmune.CurrentRow.DataBoundItem == null) return null;
            return (dgvImmune.CurrentRow.DataBoundItem as DataRowView).Row;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow dr = SelectedRow();
                // Rows not yet saved have an empty SysNO and are left alone.
                if (dr == null || dr["SysNO"].ToString() == string.Empty) return;
                if (MsgManager.Ask("是否删除该条数据?") == DialogResult.No) return;
                ImmuneManager.Delete(dr["SysNO"].ToString());
                btnQuery_Click(null, null);
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void btnPrintByImmune_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow dr = SelectedRow();
                // The record is found in recordList by id; an unsaved row, or a record missing
                // from the list, prints nothing.
                ImmuneRecord_bs record = dr == null ? null : recordList.FirstOrDefault(r => r.id.ToString() == dr["SysNO"].ToString());
                if (record == null) return;
                DataTable dtStudent = new DataTable { Columns = { "ClassName", "Name", "StudentID" } };
                foreach (ImmuneStudent s in record.students)
                {
                    StudentInfo student = Total.StudentList.FirstOrDefault(x => x.id == s.student_id);
                    // Children missing from Total.StudentList are skipped, and a missing ext gives
                    // an empty student number.
                    if (student != null) dtStudent.Rows.Add(student.basic.class_name, student.basic.name, student.ext == null ? string.Empty : student.ext.student_id);
                }
                HealthReportManager.PrintReport_ImmuneByImmune(dr, dtStudent);
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void btnPrintByStudent_Click(object sender, EventArgs e)
        {
            try
            {
                StudentInfo info = Total.StudentList.FirstOrDefault(s => s.id.ToString() == StudentSysNO);
                if (info == null)
                {
                    MsgManager.Warn("请选择一位学生");
                    return;
                }
                DataTable dtAge = new DataTable { Columns = { "Birthday", "Age" } };
                // A one-row table lets the shared SetStudentAge fill Age from Birthday.
                dtAge.Rows.Add(info.basic.birthday, string.Empty);
                VELLENO.ClientBiz.CommonBiz.SetStudentAge(dtAge);
                VELLENO.Interfaces.Persistence.Student student = new VELLENO.Interfaces.Persistence.Student();
                student.Name = info.basic.name;
                student.StudentID = info.ext == null ? string.Empty : info.ext.student_id;
                student.ClassName = info.basic.class_name;
                student.Age = dtAge.Rows[0]["Age"].ToString();
                student.ResidenceType = info.ext == null ? string.Empty : info.ext.residence_type;
                // Takes every loaded record naming this child, whatever the name filter, then
                // drops SysNO and Qty for the print.
                DataTable dtRecord = GetShowTable(recordList.Where(r => r.students.Any(s => s.student_id == info.id)));
                dtRecord.Columns.Remove("SysNO");
                dtRecord.Columns.Remove("Qty");
                HealthReportManager.PrintReport_ImmuneByStudent(student, dtRecord);
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }
    }
}
