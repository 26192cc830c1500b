/*
 * Shows the sign-in users, lets the privileges of the selected user be ticked and saved, and sets
 * that user's password. Loading builds the privilege checklist from
 * PrivilegeManager.TotalPrivilegeInfo, with privilegeIDs kept in step, and loads the employee list
 * that the password step searches. It then runs the first query. Choosing a grid row reloads that
 * user's ticks, and saving and password setting both act on that one row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VELLENO.Common;
using VELLENO.ClientBiz.SystemSetting;
using VELLENO.Interfaces.Persistence;
using DALDEFEN.ClientBiz;
using DALDEFEN.ClientBiz.HttpR;
using UserPrivilegeManager = DALDEFEN.ClientBiz.SystemSetting.UserPrivilegeManager;
using Interface.Persistence;

namespace VELLENO.Client.UI.SystemSetting
{
    /// <summary>
    /// 用户管理: the employees that may sign in, the menu entries each may open (the privileges
    /// that frmNewMain registers with PrivilegeManager) and their sign-in password.
    /// </summary>
    public partial class frmLoginUserManagement : VELLENO.Common.CommonForm.BaseForm
    {
        /// <summary>
        /// Holds one privilege id for each checklist item at the same index, so item i of
        /// clbPrivilege stands for privilegeIDs[i]. Selection and save both rely on this pairing.
        /// </summary>
        List<string> privilegeIDs = new List<string>();

        public frmLoginUserManagement()
        {
            InitializeComponent();
        }

        private void frmLoginUserManagement_Load(object sender, EventArgs e)
        {
            CommonOperation.SetDataGridStyle(dgvUser);
            foreach (DataRow dr in PrivilegeManager.TotalPrivilegeInfo.Rows)
            {
                string id = dr["PrivilegeSysNO"].ToString().Trim();
                // frmNewMain registers the entries again each time it starts.
                if (privilegeIDs.Contains(id)) continue;
                privilegeIDs.Add(id);
                clbPrivilege.Items.Add(dr["PrivilegeName"].ToString().Trim());
            }
            try
            {
                // Fills Total.EmployeeList, which btnPassword_Click searches. If this fails, the
                // error is shown and loading still goes on to the query.
                CommonBiz.InitTotalEmployee();
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
            btnQuery_Click(null, null);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // Only non-empty trimmed boxes add a key, so an empty box sends no filter for that
                // field.
                Hashtable htParams = new Hashtable();
                if (txtUserID.Text.Trim().Length > 0) htParams["UserID"] = txtUserID.Text.Trim();
                if (txtUserName.Text.Trim().Length > 0) htParams["UserName"] = txtUserName.Text.Trim();
                DataTable dt = LoginUserManager.GetTotalLoginUserInfo(htParams);
                dgvUser.DataSource = dt;
                lblQty.Text = dt.Rows.Count.ToString() + "人";
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private DataRowView SelectedUser()
        {
            // The grid allows only one selected row. Null means no user is selected, and every
            // caller then returns without acting.
            if (dgvUser.SelectedRows.Count == 0) return null;
            return dgvUser.SelectedRows[0].DataBoundItem as DataRowView;
        }

        private void dgvUser_SelectionChanged(object sender, EventArgs e)
        {
            DataRowView user = SelectedUser();
            if (user == null) return;
            try
            {
                // The second table of the result holds the privileges this user owns. Every item
                // is then ticked or cleared, so no tick is left over from the user selected
                // before.
                DataSet ds = LoginUserManager.GetUserPrivilegeInfoBySysNO(user["SysNO"].ToString());
                List<string> owned = ds.Tables[1].Rows.Cast<DataRow>().Select(r => r["PrivilegeSysNO"].ToString().Trim()).ToList();
                for (int i = 0; i < privilegeIDs.Count; i++)
                {
                    clbPrivilege.SetItemChecked(i, owned.Contains(privilegeIDs[i]));
                }
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            DataRowView user = SelectedUser();
            if (user == null) return;
            try
            {
                LoginUser2 loginUser = new LoginUser2();
                loginUser.SysNO = user["SysNO"].ToString();
                loginUser.UserID = user["UserID"].ToString();
                loginUser.UserName = user["UserName"].ToString();
                ArrayList arToAdd = new ArrayList();
                // Checked indices are mapped through privilegeIDs, so the ids are sent rather than
                // the display names. The whole ticked set is sent on every save.
                foreach (int i in clbPrivilege.CheckedIndices)
                {
                    arToAdd.Add(privilegeIDs[i]);
                }
                LoginUserManager.InsertLoginUser(loginUser, arToAdd);
                MsgManager.Show("保存成功");
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void btnPassword_Click(object sender, EventArgs e)
        {
            DataRowView user = SelectedUser();
            if (user == null) return;
            // The password is trimmed before the length check, so "  abc12  " counts as 5
            // characters and is refused.
            string password = txtNewPassword.Text.Trim();
            if (password.Length < 6)
            {
                MsgManager.Warn("新密码不能少于6位");
                return;
            }
            try
            {
                // First throws when no employee's id matches the row's SysNO, and the catch shows
                // that as an error.
                EmployeeInfo_bs emp = Total.EmployeeList.First(t => t.id.ToString() == user["SysNO"].ToString());
                employee_password entity = new employee_password();
                entity.employee_id = emp.id.ToString();
                entity.phone = emp.basic.phone;
                entity.school_id = URLManager.SchoolID;
                entity.login_name = emp.basic.login_name;
                entity.old_password = txtOldPassword.Text.Trim();
                entity.new_password = password;
                UserPrivilegeManager.Insert_Password(entity);
                // The boxes are cleared only after the call succeeds, so after an error the typed
                // values stay in place.
                txtOldPassword.Text = txtNewPassword.Text = string.Empty;
                MsgManager.Show("密码设置成功");
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }
    }
}
