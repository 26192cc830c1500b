/*
 * Shows the staff list with name, phone and group filters, and runs the add, edit, delete, Excel
 * and report actions on it. Each query reloads every employee into Total.EmployeeList, filters it
 * in memory into currentEmployeeList, and turns that into the DataTable the grid shows. Edit and
 * delete map the selected row back to its record by the hidden id column, while export and both
 * reports work from the DataTable itself. Every action that can change data ends by querying
 * again, so the grid, the list and Total.EmployeeList stay in step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VELLENO.Common;
using DALDEFEN.ClientBiz;
using DALDEFEN.ClientBiz.Files;
using DALDEFEN.ClientBiz.Files.ExcelImport;
using DALDEFEN.ClientBiz.SystemSetting;
using Interface.Persistence;
using VELLENO.Client.Report;

namespace VELLENO.Client.UI.Files
{
    /// <summary>
    /// 员工信息: the staff with their cards. Every query also refreshes Total.EmployeeList, which the
    /// delete, the login names and the other screens read.
    /// </summary>
    public partial class frmEmployeeManagement : VELLENO.Common.CommonForm.BaseForm
    {
        /// <summary>
        /// This is always the list the grid was last built from. SelectedEmployee finds records
        /// here, so it is replaced only together with the grid source.
        /// </summary>
        List<EmployeeInfo_bs> currentEmployeeList = new List<EmployeeInfo_bs>();

        public frmEmployeeManagement()
        {
            InitializeComponent();
        }

        private void frmEmployeeManagement_Load(object sender, EventArgs e)
        {
            CommonOperation.SetDataGridStyle(dgvEmployee);
            try
            {
                List<DataEnumeration_bs> groups = DataEnumerationManager_bs.Get_List_EmployeeGroup();
                // The added "所有" entry sits at index 0 and means no group filter; the query treats
                // a SelectedIndex of 0 or -1 as all groups.
                groups.Insert(0, new DataEnumeration_bs { name = "所有" });
                cmbGroup.DataSource = groups;
                cmbGroup.DisplayMember = "name";
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
            // This runs even when the groups failed to load, since the query has its own error
            // handling.
            btnQuery_Click(null, null);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                string name = txtName.Text.Trim();
                string phone = txtPhone.Text.Trim();
                Total.EmployeeList = EmployeeManager_bs.Get_List();
                // A row passes when every non-empty filter matches. Name and phone match by
                // substring, with a null phone read as empty, and the group must equal the combo
                // text. For example, the name "张" keeps both "张三" and "小张".
                currentEmployeeList = Total.EmployeeList.Where(emp =>
                    (name.Length == 0 || emp.basic.name.Contains(name))
                    && (phone.Length == 0 || (emp.basic.phone ?? string.Empty).Contains(phone))
                    && (cmbGroup.SelectedIndex <= 0 || emp.basic.workgroup == cmbGroup.Text)).ToList();
                dgvEmployee.DataSource = GetShowTable(currentEmployeeList);
                lblQty.Text = currentEmployeeList.Count.ToString() + "人";
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        /// <summary>
        /// Builds the grid source. Its column names are the fields that the employee reports read.
        /// </summary>
        private DataTable GetShowTable(List<EmployeeInfo_bs> list)
        {
            DataTable dt = new DataTable();
            // Column order matters here. btnExcel drops id and Picture and renames the other 22
            // columns by position, so a column added here needs a matching name in its list. The
            // grid shows only the columns bound by DataPropertyName.
            foreach (string c in new[] { "id", "Name", "Gender", "MobilePhone", "WorkGroupName", "WorkDuty", "CardNumber", "LoginName", "Birthday", "Marriage", "SocialID",
                "Education", "Certification", "TelePhone", "Nationality", "Ethnic", "OriginPlace", "WorkID", "InDate", "WorkTitle", "WorkRank", "Address", "Memo", "Picture" })
            {
                dt.Columns.Add(c, typeof(string));
            }
            foreach (EmployeeInfo_bs emp in list)
            {
                // A record without ext gets an empty one, so its extra cells come out blank
                // instead of throwing.
                Employee_Ext ext = emp.ext ?? new Employee_Ext();
                // Gender 1 shows as 男 and any other value as 女.
                dt.Rows.Add(emp.id.ToString(), emp.basic.name, emp.basic.gender == 1 ? "男" : "女", emp.basic.phone, emp.basic.workgroup, emp.basic.workduty,
                    emp.card == null ? string.Empty : emp.card.card, emp.basic.login_name, emp.basic.birthday, ext.marriage, ext.social_id,
                    ext.education, ext.certification, ext.fixed_line, ext.nationality, ext.ethnos, ext.original_place, ext.work_id, ext.in_date,
                    ext.work_title, ext.work_rank, ext.address, ext.memo, emp.basic.portrait);
            }
            return dt;
        }

        private EmployeeInfo_bs SelectedEmployee()
        {
            if (dgvEmployee.SelectedRows.Count == 0) return null;
            // The id is read back and matched as a string. Null comes back when nothing is
            // selected or the id is not in the list.
            string id = (dgvEmployee.SelectedRows[0].DataBoundItem as DataRowView)["id"].ToString();
            return currentEmployeeList.FirstOrDefault(emp => emp.id.ToString() == id);
        }

        private void btnAddNew_Click(object sender, EventArgs e)
        {
            if (new frmEmployeeDetail(true, null).ShowDialog() == DialogResult.OK)
            {
                btnQuery_Click(null, null);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            EmployeeInfo_bs emp = SelectedEmployee();
            if (emp != null && new frmEmployeeDetail(false, emp).ShowDialog() == DialogResult.OK)
            {
                btnQuery_Click(null, null);
            }
        }

        private void dgvEmployee_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The cell arguments are ignored; this edits whatever row is selected.
            btnEdit_Click(null, null);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            EmployeeInfo_bs emp = SelectedEmployee();
            if (emp == null) return;
            if (MsgManager.Ask("是否删除该条数据?") == DialogResult.No) return;
            try
            {
                EmployeeManager_bs.Delete(emp.id.ToString());
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
                // On failure it returns without the success message or a refresh.
                return;
            }
            MsgManager.Show("删除成功");
            btnQuery_Click(null, null);
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            DataTable dt = dgvEmployee.DataSource as DataTable;
            if (dt == null || dt.Rows.Count == 0)
            {
                MsgManager.Warn("没有数据导出");
                return;
            }
            // The export works on a copy, so removing and renaming columns leaves the grid source,
            // its bindings and the report column names untouched.
            dt = dt.Copy();
            dt.Columns.Remove("id");
            dt.Columns.Remove("Picture");
            string[] names = { "姓名", "性别", "手机号", "部门", "职务", "卡号", "登录名", "生日", "婚姻状况", "身份证号", "学历", "资格证书", "固定电话",
                "国籍", "民族", "籍贯", "工号", "入职日期", "职称", "职级", "家庭住址", "备注" };
            for (int i = 0; i < names.Length; i++)
            {
                dt.Columns[i].ColumnName = names[i];
            }
            ExcelOperation2.ExcelExportByDialog(dt, "员工档案");
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Multiselect = false;
            if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
            {
                // Upper-casing lets ".xls" and ".xlsx" pass in any letter case.
                string ext = Path.GetExtension(openFileDialog1.FileName).ToUpper();
                if (ext != ".XLS" && ext != ".XLSX")
                {
                    MessageBox.Show("请选择正确的文件");
                    return;
                }
                Cursor = Cursors.WaitCursor;
                // A progress control is centred over the form and passed to the import, then
                // removed once the import returns.
                VELLENO.Common.CommonForm.ucCommonProgress ctrl = new VELLENO.Common.CommonForm.ucCommonProgress();
                this.Controls.Add(ctrl);
                ctrl.BringToFront();
                ctrl.Location = new System.Drawing.Point((this.Width - ctrl.Width) / 2, (this.Height - ctrl.Height) / 2);
                ctrl.Show();
                DataSet ds = DataImportCheck.ImportEmployee(openFileDialog1.FileName, ctrl);
                ctrl.Hide();
                this.Controls.Remove(ctrl);
                Cursor = Cursors.Default;
                // "2" makes the result dialog write the rows through DataImportSQL.InsertEmployee.
                new VELLENO.Client.UI.Files.ExcelImport.frmResult(ds, openFileDialog1.FileName, "2").ShowDialog();
                // The list refreshes whether or not the result dialog wrote anything.
                btnQuery_Click(null, null);
            }
        }

        private void btnCRSingle_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvEmployee.SelectedRows.Count == 0) return;
                // Clone copies only the columns, and ImportRow adds a copy of the selected row, so
                // the single report gets a one-row table with the same column names.
                DataTable dt = (dgvEmployee.DataSource as DataTable).Clone();
                dt.ImportRow((dgvEmployee.SelectedRows[0].DataBoundItem as DataRowView).Row);
                FileReportManager.PrintReport_EmployeeSingle(dt);
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void btnCRSUM_Click(object sender, EventArgs e)
        {
            try
            {
                // The summary report uses the current filtered table as it is.
                DataTable dt = dgvEmployee.DataSource as DataTable;
                if (dt == null || dt.Rows.Count == 0)
                {
                    MsgManager.Warn("无报表数据");
                    return;
                }
                FileReportManager.PrintReport_EmployeeSUM(dt);
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }
    }
}
