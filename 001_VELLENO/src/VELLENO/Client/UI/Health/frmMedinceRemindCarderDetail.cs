/*
 * Lets staff list, add, edit and delete the medicine reminders of one class. Choosing a class
 * rebuilds the student box and reloads the grid. The query turns each HealthRemind_bs of that
 * class, or of the one chosen student, into a row and keeps the loaded list in remindList. Save
 * writes each added or changed row through HealthRemindManager_bs and passes it on to
 * StudentStatusManager.AlterMedicine, and delete does the same for the current row. Every write
 * ends with a new query, so the grid and remindList match again.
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
using SimServer.Biz;
using VELLENO.ClientBiz.Files;

namespace VELLENO.Client.UI.Health
{
    /// <summary>
    /// 服药提醒: the medicine reminders parents hand in, edited in the grid. A saved change is passed on
    /// to the medicine list that SimServer gives the class tablets and door clients.
    /// </summary>
    public partial class frmMedinceRemindCarderDetail : VELLENO.Common.CommonForm.BaseForm
    {
        /// <summary>
        /// Result of the last query; save finds a row's reminder here by the hidden SysNO column,
        /// so a row with no match, such as a new row with an empty SysNO, becomes a new reminder.
        /// </summary>
        List<HealthRemind_bs> remindList = new List<HealthRemind_bs>();

        public frmMedinceRemindCarderDetail()
        {
            InitializeComponent();
        }

        private void frmMedinceRemindCarderDetail_Load(object sender, EventArgs e)
        {
            CommonOperation.SetDataGridStyle_Input(dgvRemind);
            cmbClass.DisplayMember = "name";
            cmbClass.ValueMember = "class_id";
            // Binding the list selects a class and raises SelectedIndexChanged, so the students
            // and the grid are loaded through cmbClass_SelectedIndexChanged.
            cmbClass.DataSource = Total.ClassList;
        }

        private void cmbClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                VELLENO.ClientBiz.CommonBiz.InitStudent(cmbStudent, cmbClass.SelectedValue.ToString());
                // The grid is reloaded right after the student list is rebuilt, so it never keeps
                // rows of the class chosen before.
                btnQuery_Click(null, null);
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        /// <summary>
        /// "-1" means no student is chosen; the query then shows the whole class, and new rows are
        /// refused.
        /// </summary>
        private string StudentSysNO
        {
            get { return cmbStudent.SelectedValue == null ? "-1" : cmbStudent.SelectedValue.ToString(); }
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // Every reminder is fetched, then filtered here in memory by class and student.
                remindList = HealthRemindManager_bs.Get_List();
                DataTable dt = new DataTable { Columns = { "SysNO", "StudentSysNO", "姓名", "药品", "用法用量", "服药时间", "日期" } };
                foreach (HealthRemind_bs remind in remindList)
                {
                    StudentInfo student = Total.StudentList.FirstOrDefault(s => s.id == remind.student_id);
                    // Reminders whose student is missing from Total.StudentList, or is in another
                    // class, are left out.
                    if (student == null || student.basic.class_id.ToString() != cmbClass.SelectedValue.ToString()) continue;
                    if (StudentSysNO != "-1" && StudentSysNO != student.id.ToString()) continue;
                    // Each clock timestamp becomes its time of day, joined by commas, so two
                    // clocks give "08:00,12:00"; a null list gives an empty cell. Save parses this
                    // same format back.
                    string clocks = string.Join(",", (remind.clocks ?? new List<ClockIno>()).Select(c => CommonOperation.GetDateTimeFromTimeStamp(c.clock).ToString("HH:mm")));
                    dt.Rows.Add(remind.id, remind.student_id, student.basic.name, remind.title, remind.content, clocks,
                        CommonOperation.GetDateTimeFromTimeStamp(remind.updated_at).ToString("yyyy-MM-dd"));
                }
                // Marks every loaded row Unchanged, so save sends only rows that were added or
                // edited afterwards.
                dt.AcceptChanges();
                dgvRemind.DataSource = dt;
                dgvRemind.Columns["SysNO"].Visible = false;
                dgvRemind.Columns["StudentSysNO"].Visible = false;
                // The name comes from the student list and is never saved, so it cannot be edited.
                dgvRemind.Columns["姓名"].ReadOnly = true;
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void btnAddNew_Click(object sender, EventArgs e)
        {
            DataTable dt = dgvRemind.DataSource as DataTable;
            if (dt == null) return;
            // A new row needs a student, because save stores its StudentSysNO as student_id.
            if (StudentSysNO == "-1")
            {
                MsgManager.Warn("请选择一位学生");
                return;
            }
            // The empty SysNO marks the row as new; it starts with one dose at 08:00, dated today.
            dt.Rows.Add(string.Empty, StudentSysNO, cmbStudent.Text, string.Empty, string.Empty, "08:00", DateTime.Today.ToString("yyyy-MM-dd"));
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = dgvRemind.DataSource as DataTable;
                if (dt == null) return;
                // Both calls commit the cell being edited, so its row is Added or Modified before
                // the loop reads RowState.
                dgvRemind.EndEdit();
                BindingContext[dt].EndCurrentEdit();
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr.RowState != DataRowState.Added && dr.RowState != DataRowState.Modified) continue;
                    DateTime date;
                    // The checks stop at the first bad row and return; rows before it were already
                    // written, and the grid is not reloaded.
                    if (dr["药品"].ToString().Trim() == string.Empty || !DateTime.TryParse(dr["日期"].ToString(), out date))
                    {
                        MsgManager.Warn("请输入药品和日期");
                        return;
                    }
                    // An existing row changes its reminder object from remindList in place; a new
                    // row gets an empty one whose id is 0.
                    HealthRemind_bs remind = remindList.FirstOrDefault(r => r.id.ToString() == dr["SysNO"].ToString()) ?? new HealthRemind_bs();
                    remind.student_id = long.Parse(dr["StudentSysNO"].ToString());
                    remind.title = dr["药品"].ToString().Trim();
                    remind.content = dr["用法用量"].ToString().Trim();
                    // The stored date is the chosen day plus the current time of day.
                    remind.updated_at = CommonOperation.GetTimeStamp(date.Date + DateTime.Now.TimeOfDay);
                    remind.clocks = new List<ClockIno>();
                    // Times may be split by an ASCII or a full-width comma, so "08:00，12:30" gives
                    // two clocks, each stamped on the row's date at that time.
                    foreach (string time in dr["服药时间"].ToString().Split(new[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        TimeSpan t;
                        if (!TimeSpan.TryParse(time.Trim(), out t))
                        {
                            MsgManager.Warn("服药时间的格式为 08:00,12:00");
                            return;
                        }
                        remind.clocks.Add(new ClockIno { clock = CommonOperation.GetTimeStamp(date.Date + t) });
                    }
                    if (remind.id == 0)
                    {
                        HealthRemindManager_bs.Insert(remind);
                    }
                    else
                    {
                        HealthRemindManager_bs.Update(remind);
                    }
                    // Each saved reminder is passed on with "1" when remind.id is 0 at this point
                    // and "3" otherwise; delete sends "2".
                    StudentStatusManager.AlterMedicine(new MedicineInfoAndroid { StudentSysNO = dr["StudentSysNO"].ToString(), MedicineSysNO = remind.id.ToString(), MedicineName = remind.title },
                        remind.id == 0 ? "1" : "3");
                }
                MsgManager.Show("保存成功");
                btnQuery_Click(null, null);
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvRemind.CurrentRow == null || dgvRemind.CurrentRow.DataBoundItem == null) return;
                DataRowView dr = dgvRemind.CurrentRow.DataBoundItem as DataRowView;
                // A row that was never saved has no SysNO, so there is nothing to delete.
                if (dr["SysNO"].ToString() == string.Empty) return;
                if (MsgManager.Ask("是否删除该条数据?") == DialogResult.No) return;
                HealthRemindManager_bs.Delete(dr["SysNO"].ToString());
                // The change is passed on only after the delete, with the student and reminder ids
                // and no name.
                StudentStatusManager.AlterMedicine(new MedicineInfoAndroid { StudentSysNO = dr["StudentSysNO"].ToString(), MedicineSysNO = dr["SysNO"].ToString() }, "2");
                btnQuery_Click(null, null);
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }
    }
}
