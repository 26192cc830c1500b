/*
 * Shows today's arrival status for students or employees, filtered by class or employee group and
 * by one of three states chosen with radio buttons. On load the type list is filled with its
 * change handler detached, and the handler is then run once by hand to fill the group list for the
 * first type. The query button picks the student or employee lookup, binds the returned table to
 * the grid, and relabels the four shared columns C1–C4 for that type. The detail button opens a
 * per-person punch record for the selected row, using the type saved by the last query.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using VELLENO.Common.CommonForm;
using VELLENO.Common;
using DALDEFEN.ClientBiz.Attendance;
using DALDEFEN.ClientBiz;
using DALDEFEN.ClientBiz.SystemSetting;



namespace DALDEFEN.ClientBiz.Attendance
{
    public partial class frmCurrentInGardenStausQuery : BaseForm
    {
        /// <summary>
        /// Type code of the rows currently in the grid ("1" students, "3" employees). It is set
        /// only when a query runs, so the detail view matches the rows shown even if the type box
        /// has changed since.
        /// </summary>
        private string UserType = "1";
        public frmCurrentInGardenStausQuery()
        {
            InitializeComponent();
        }

        private void frmCurrentInGardenStausQuery_Load(object sender, EventArgs e)
        {
            CommonOperation.SetDataGridStyle(dgvUser);
            // Binding DataSource and setting SelectedIndex in InitUserType raise
            // SelectedIndexChanged. Detaching the handler here keeps the group list from being
            // built during that setup, and the explicit call below then builds it once.
            cmbUserType.SelectedIndexChanged -= cmbUserType_SelectedIndexChanged;
            InitUserType();
            cmbUserType.SelectedIndexChanged += cmbUserType_SelectedIndexChanged;
            // The default filter is "not yet arrived today".
            rbNotSign.Checked = true;
            cmbUserType_SelectedIndexChanged(null, null);
        }
        private void InitUserType()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("SysNO", typeof(string));
            dt.Columns.Add("UserType", typeof(string));
            // These codes are the values compared against UserType in the query and passed on to
            // the detail form.
            dt.Rows.Add(new object[] { "1", "学生" });
            dt.Rows.Add(new object[] { "3", "员工" });
            cmbUserType.DataSource = dt;
            cmbUserType.DisplayMember = "UserType";
            cmbUserType.ValueMember = "SysNO";
            cmbUserType.SelectedIndex = 0;
        }
        private void btnQuery_Click(object sender, EventArgs e)
        {
            ucCommonProgress ucCommon = null;
            try
            {
                Hashtable ht = new Hashtable();
                UserType = cmbUserType.SelectedValue.ToString();
                // Students are looked up by the class SysNO taken from the group box value, and
                // employees by the group's display text. Both are read here, though only one is
                // used.
                string ID = cmbGroup.SelectedValue.ToString();
                string name = cmbGroup.Text;
                string InGarden = string.Empty;
                // Filter code: "1" means not yet arrived today, "2" means in the garden today, and
                // "3" means left today. Load checks one radio button, so the final else stands for
                // the left-today choice.
                if (rbNotSign.Checked)
                    InGarden = "1";
                else if (rbInGarden.Checked)
                    InGarden = "2";
                else
                    InGarden = "3";

                this.Cursor = Cursors.WaitCursor;
                DataTable table;


                // The progress control is handed to the lookup and centred over the form. It is
                // removed both after success and in the catch, so no overlay is left behind.
                ucCommon = new ucCommonProgress();

                this.Controls.Add(ucCommon);
                ucCommon.BringToFront();
                ucCommon.Location = new Point((this.Width - ucCommon.Width) / 2, (this.Height - ucCommon.Height) / 2);
                ucCommon.Show();

                if (UserType == "1")
                {
                    table = CurrentInGardenStausQuery.GetInGardenStausInfo_Student(ID, InGarden, ucCommon);
                }
                else
                {
                    table = CurrentInGardenStausQuery.GetInGardenStausInfo_Employee(name, InGarden, ucCommon);
                }

                dgvUser.DataSource = table;
                lblQty.Text = table.Rows.Count.ToString() + "人";

                // The same four columns carry student ID, class, type and address for students, or
                // number, group, phone and note for employees.
                if (UserType == "1")
                {
                    dgvUser.Columns["C1"].HeaderText = "学号";
                    dgvUser.Columns["C2"].HeaderText = "班级";
                    dgvUser.Columns["C3"].HeaderText = "类型";
                    dgvUser.Columns["C4"].HeaderText = "家庭住址";
                }
                else
                {
                    dgvUser.Columns["C1"].HeaderText = "编号";
                    dgvUser.Columns["C2"].HeaderText = "组别";
                    dgvUser.Columns["C3"].HeaderText = "手机号";
                    dgvUser.Columns["C4"].HeaderText = "备注";
                }

                ucCommon.Hide();
                this.Controls.Remove(ucCommon);
                this.Cursor = Cursors.Default;
            }
            catch (Exception err)
            {
                if (ucCommon != null)
                {
                    ucCommon.Hide();
                    this.Controls.Remove(ucCommon);
                }
                this.Cursor = Cursors.Default;
                MsgManager.OnError(err.Message);
            }
        }

        /// <summary>
        /// 初始化职工组别
        /// </summary>
        private void InitWorkGroup()
        {
            // Rebuilds the group list from the employee group enumeration, keyed by id as text,
            // and selects the first entry. Unlike the class list, it has no "all" row.
            DataTable dt = new DataTable();
            dt.Columns.Add("class_id", typeof(string));
            dt.Columns.Add("name", typeof(string));

            List<Interface.Persistence.DataEnumeration_bs> groupList = DataEnumerationManager_bs.Get_List_EmployeeGroup();
            foreach (Interface.Persistence.DataEnumeration_bs item in groupList)
            {
                dt.Rows.Add(new object[] { item.id.ToString(), item.name });
            }

            cmbGroup.DataSource = dt;
            cmbGroup.DisplayMember = "name";
            cmbGroup.ValueMember = "class_id";
            cmbGroup.SelectedIndex = 0;
        }

        private void cmbUserType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the student entry added first in InitUserType.
            if (cmbUserType.SelectedIndex == 0)
            {
                DataTable dt = GetClassInfo();
                if (dt == null)
                    return;
                cmbGroup.DataSource = dt;
                cmbGroup.DisplayMember = "ClassName";
                cmbGroup.ValueMember = "SysNO";
                lblGroup.Text = "班级";
            }
            else
            {
                InitWorkGroup();
                lblGroup.Text = "组别";
            }
            cmbGroup.SelectedIndex = 0;
        }
        /// <summary>
        /// 获取班级信息
        /// </summary>
        /// <returns></returns>
        private DataTable GetClassInfo()
        {
            DataTable table = new DataTable();
            table.Columns.Add("SysNO", typeof(string));
            table.Columns.Add("ClassName", typeof(string));
            // The "all" row goes first with SysNO -1, stored as the string "-1" in this string
            // column, so index 0 selects every class.
            table.Rows.Add(new object[] { -1, "所有" });
            var list = Total.ClassList;
            foreach (Interface.Persistence.ClassInfo_ID i in list)
            {
                table.Rows.Add(new object[] { i.class_id, i.name });
            }
            return table;
        }
        //获取员工组DataTable
        private DataTable GetEmployeeGroupInfo()
        {
            return null;
        }

        private void dgvUser_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Every part except Focus is painted, so no focus rectangle is drawn around the
            // current cell.
            e.PaintParts = DataGridViewPaintParts.Background | DataGridViewPaintParts.Border |
                DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground |
                DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.SelectionBackground;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (dgvUser.SelectedRows.Count <= 0)
            {
                MsgManager.Warn("请先选择要查询的人员");
                return;
            }
            // MultiSelect is off, so SelectedRows holds at most one row. Its bound DataRowView
            // comes from the query table, which supplies SysNO and DisplayName.
            string SysNO = (dgvUser.SelectedRows[0].DataBoundItem as DataRowView)["SysNO"].ToString().Trim();
            string DisplayName = (dgvUser.SelectedRows[0].DataBoundItem as DataRowView)["DisplayName"].ToString().Trim();
            frmCurrentInGardenDetail frm = new frmCurrentInGardenDetail(SysNO, UserType, DisplayName);
            frm.ShowDialog();
        }
    }
}
