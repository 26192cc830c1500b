/*
 * Lists work shifts in a grid and, for the shift selected there, splits either students or
 * employees into two lists: those not in the shift and those in it. Every change goes through
 * WorkCheckSetManager and is followed by LoadShift. That covers adding, editing or deleting a
 * shift and adding or removing people. LoadShift rereads all shifts into shiftList and then calls
 * LoadUser to rebuild both lists. LoadUser depends on that field, so shiftList must be refreshed
 * before the lists are rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Interface.Persistence;
using VELLENO.Common;
using VELLENO.Common.CommonForm;

namespace DALDEFEN.ClientBiz.Attendance
{
    /// <summary>
    /// 考勤管理：班次的新增、编辑、删除，以及学生、员工加入或移出班次
    /// </summary>
    public partial class frmWorkCheckSetManagement2 : BaseForm
    {
        /// <summary>
        /// Shifts last read by LoadShift; bound to the grid and handed to the per-person shift
        /// lookups in LoadUser, so it must be current before LoadUser runs.
        /// </summary>
        private List<WorkShift> shiftList = new List<WorkShift>();

        public frmWorkCheckSetManagement2()
        {
            InitializeComponent();
        }

        private void frmWorkCheckSetManagement2_Load(object sender, EventArgs e)
        {
            try
            {
                CommonOperation.SetDataGridStyle(dgvShift);
                DataTable dt = new DataTable();
                dt.Columns.Add("SysNO", typeof(long));
                dt.Columns.Add("UserType", typeof(string));
                dt.Rows.Add((long)WorkShiftUserType.type_student, "学生");
                dt.Rows.Add((long)WorkShiftUserType.type_employee, "员工");
                cmbUserType.DataSource = dt;
                cmbUserType.DisplayMember = "UserType";
                cmbUserType.ValueMember = "SysNO";
                // Hooked only after DataSource and ValueMember are set, so binding does not call
                // LoadUser before the shift grid is loaded, and the (long) cast there reads a
                // SysNO value.
                cmbUserType.SelectedIndexChanged += (s, a) => LoadUser();
                LoadShift(0);
            }
            catch (Exception err)
            {
                MsgManager.OnError(err.Message);
            }
        }

        /// <summary>重新读取班次，选中 id 为 shiftId 的班次</summary>
        private void LoadShift(long shiftId)
        {
            shiftList = WorkCheckSetManager.GetWorkShiftList();
            // Unhooked while rebinding so the binding itself does not call LoadUser on a
            // half-updated grid; LoadUser runs explicitly at the end instead.
            dgvShift.SelectionChanged -= dgvShift_SelectionChanged;
            dgvShift.DataSource = shiftList;
            dgvShift.SelectionChanged += dgvShift_SelectionChanged;
            // Callers pass 0 when no shift should be reselected; when no id matches, the row made
            // current by binding stays. Setting CurrentCell may itself raise SelectionChanged and
            // reload the lists.
            int index = shiftList.FindIndex(w => w.id == shiftId);
            if (index >= 0) dgvShift.CurrentCell = dgvShift.Rows[index].Cells[0];
            LoadUser();
        }

        private WorkShift CurrentShift()
        {
            // Null when no row is current or the bound item is not a WorkShift; every caller
            // checks for null.
            return dgvShift.CurrentRow == null ? null : dgvShift.CurrentRow.DataBoundItem as WorkShift;
        }

        /// <summary>左边列出未加入所选班次的人，右边列出已加入的人</summary>
        private void LoadUser()
        {
            WorkShift shift = CurrentShift();
            DataTable members = new DataTable();
            members.Columns.Add("id", typeof(long));
            members.Columns.Add("name", typeof(string));
            // Clone copies only the columns, so both tables share the id/name layout.
            DataTable others = members.Clone();
            if ((long)cmbUserType.SelectedValue == (long)WorkShiftUserType.type_student)
            {
                // Each person lands in exactly one table: members when their shift list contains
                // the selected shift's id, otherwise others. With no shift selected, everyone goes
                // to others. A student shows as class name, a space, then name, e.g. class A and
                // name B become "A B".
                foreach (Student_WorkShift s in WorkCheckSetManager.GetStudentWorkShiftList(shiftList))
                {
                    (shift != null && s.workShiftList.Any(w => w.id == shift.id) ? members : others).Rows.Add(s.student.id, s.student.basic.class_name + " " + s.student.basic.name);
                }
            }
            else
            {
                foreach (Employee_WorkShift m in WorkCheckSetManager.GetEmployeeWorkShiftList(shiftList))
                {
                    (shift != null && m.workShiftList.Any(w => w.id == shift.id) ? members : others).Rows.Add(m.employee.id, m.employee.basic.name);
                }
            }
            // Display and value members are set before DataSource so items bind straight to the
            // name and id columns.
            lstUsers.DisplayMember = lstMembers.DisplayMember = "name";
            lstUsers.ValueMember = lstMembers.ValueMember = "id";
            lstUsers.DataSource = others;
            lstMembers.DataSource = members;
            // 绑定后默认选中第一项，清除以免误加
            lstUsers.ClearSelected();
            lstMembers.ClearSelected();
        }

        private void dgvShift_SelectionChanged(object sender, EventArgs e)
        {
            LoadUser();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Reloads with 0, so after adding a shift the selection falls back to the row that
            // binding makes current.
            if (new frmWorkCheckSetDetail(true, null).ShowDialog() == DialogResult.OK) LoadShift(0);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            WorkShift shift = CurrentShift();
            if (shift == null)
            {
                MsgManager.Warn("请先选择班次");
                return;
            }
            if (new frmWorkCheckSetDetail(false, shift).ShowDialog() == DialogResult.OK) LoadShift(0);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                WorkShift shift = CurrentShift();
                if (shift == null)
                {
                    MsgManager.Warn("请先选择班次");
                    return;
                }
                // Only an explicit No cancels; any other answer deletes.
                if (MsgManager.Ask("是否删除班次 " + shift.shift_name + "?") == DialogResult.No) return;
                WorkCheckSetManager.Delete(shift.id.ToString());
                LoadShift(0);
            }
            catch (Exception err)
            {
                MsgManager.OnError(err.Message);
            }
        }

        private void btnAddUser_Click(object sender, EventArgs e)
        {
            try
            {
                WorkShift shift = CurrentShift();
                if (shift == null || lstUsers.SelectedItems.Count == 0)
                {
                    MsgManager.Warn("请先选择班次和人员");
                    return;
                }
                foreach (DataRowView r in lstUsers.SelectedItems)
                {
                    // One insert per selected person, typed by the current category. If an insert
                    // throws, earlier ones are kept, the rest are skipped and the lists are not
                    // reloaded.
                    WorkCheckSetManager.Insert_user(new WorkShift_User { base_id = shift.id, user_id = (long)r["id"], user_type = (long)cmbUserType.SelectedValue });
                }
                LoadShift(shift.id);
            }
            catch (Exception err)
            {
                MsgManager.OnError(err.Message);
            }
        }

        private void btnRemoveUser_Click(object sender, EventArgs e)
        {
            try
            {
                WorkShift shift = CurrentShift();
                if (shift == null || lstMembers.SelectedItems.Count == 0)
                {
                    MsgManager.Warn("请先选择班次和人员");
                    return;
                }
                foreach (DataRowView r in lstMembers.SelectedItems)
                {
                    // Removes every link in the shift's loaded user list whose user id and
                    // category match the chosen row, passing the link's own id rather than the
                    // person id.
                    foreach (WorkShift_User u in shift.UserList.Where(u => u.user_id == (long)r["id"] && u.user_type == (long)cmbUserType.SelectedValue))
                    {
                        WorkCheckSetManager.Delete_User(shift.id.ToString(), u.id.ToString());
                    }
                }
                LoadShift(shift.id);
            }
            catch (Exception err)
            {
                MsgManager.OnError(err.Message);
            }
        }
    }
}
