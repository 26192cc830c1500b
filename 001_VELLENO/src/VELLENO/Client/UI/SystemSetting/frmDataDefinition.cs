/*
 * Edits one of two enumeration lists: employee groups or visit reasons, picked by cmbType.
 * btnQuery_Click reloads the chosen list into currentList and into a DataTable of id and name
 * strings for the grid. Grid rows map back to items through that id, and name checks run against
 * currentList. Every add, edit or delete therefore ends with a reload, so both stay in step with
 * the stored data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VELLENO.Common;
using DALDEFEN.ClientBiz.HttpR;
using DALDEFEN.ClientBiz.SystemSetting;
using Interface.Persistence;

namespace VELLENO.Client.UI.SystemSetting
{
    /// <summary>
    /// 数据定义: the two lists that DataEnumerationManager_bs keeps, the employee groups (部门 of
    /// 员工信息 and its import) and the visit reasons.
    /// </summary>
    public partial class frmDataDefinition : VELLENO.Common.CommonForm.BaseForm
    {
        /// <summary>
        /// Items of the type last loaded; SelectedItem and CheckName read only this list, so it
        /// must match the grid.
        /// </summary>
        List<DataEnumeration_bs> currentList = new List<DataEnumeration_bs>();

        public frmDataDefinition()
        {
            InitializeComponent();
        }

        private void frmDataDefinition_Load(object sender, EventArgs e)
        {
            CommonOperation.SetDataGridStyle(dgvData);
            VELLENO.Client.UI.Files.frmStudentDetail.InitCombo(cmbType, DataEnumerationManager_bs.type_EmployeeGroup, "员工部门", DataEnumerationManager_bs.type_VisitReason, "来访事由");
            // Runs the first query so the grid is filled for the type cmbType starts on.
            btnQuery_Click(null, null);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // Any value other than type_EmployeeGroup loads the visit reasons.
                currentList = cmbType.SelectedValue.ToString() == DataEnumerationManager_bs.type_EmployeeGroup
                    ? DataEnumerationManager_bs.Get_List_EmployeeGroup() : DataEnumerationManager_bs.Get_List_VisitReason();
                DataTable dt = new DataTable();
                dt.Columns.Add("id", typeof(string));
                dt.Columns.Add("name", typeof(string));
                foreach (DataEnumeration_bs item in currentList)
                {
                    dt.Rows.Add(item.id.ToString(), item.name);
                }
                dgvData.DataSource = dt;
                lblQty.Text = dt.Rows.Count.ToString() + "条";
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private DataEnumeration_bs SelectedItem()
        {
            if (dgvData.SelectedRows.Count == 0) return null;
            // The grid is bound to a DataTable copy, so the row's id string is matched back to the
            // object in currentList. The result is null when nothing is selected or the id is not
            // found.
            string id = (dgvData.SelectedRows[0].DataBoundItem as DataRowView)["id"].ToString();
            return currentList.FirstOrDefault(d => d.id.ToString() == id);
        }

        private void dgvData_SelectionChanged(object sender, EventArgs e)
        {
            DataEnumeration_bs item = SelectedItem();
            if (item != null) txtItemName.Text = item.name;
        }

        /// <summary>
        /// Returns the problem with the name, or string.Empty. Names are unique within a list.
        /// </summary>
        private string CheckName(string name, long id)
        {
            // Expects a trimmed name. The id lets an item keep its own name: editing item 5 from
            // "行政" to "行政" passes, because the only match has id 5. New items pass 0.
            if (name.Length == 0) return "名称不能为空";
            if (name.Length > 20) return "名称不能多于20字";
            if (currentList.Any(d => d.name == name && d.id != id)) return "名称 " + name + " 已存在";
            return string.Empty;
        }

        private void btnAddNew_Click(object sender, EventArgs e)
        {
            try
            {
                string name = txtItemName.Text.Trim();
                string problem = CheckName(name, 0);
                if (problem.Length > 0)
                {
                    MsgManager.Warn(problem);
                    return;
                }
                // school_id, type and created_at are filled here from the session, the combo and
                // the current time stamp; id is marked in IgnoreList before Insert.
                DataEnumeration_bs item = new DataEnumeration_bs { name = name, school_id = URLManager.SchoolID, type = cmbType.SelectedValue.ToString(), created_at = CommonOperation.GetTimeStamp() };
                item.IgnoreList.Add("id");
                DataEnumerationManager_bs.Insert(item);
                MsgManager.Show("保存成功");
                btnQuery_Click(null, null);
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            DataEnumeration_bs item = SelectedItem();
            if (item == null) return;
            try
            {
                string name = txtItemName.Text.Trim();
                string problem = CheckName(name, item.id);
                if (problem.Length > 0)
                {
                    MsgManager.Warn(problem);
                    return;
                }
                // The name is written into the object held in currentList before Update; the
                // reload that follows a successful save replaces it.
                item.name = name;
                DataEnumerationManager_bs.Update(item);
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
            DataEnumeration_bs item = SelectedItem();
            if (item == null) return;
            // Only a No answer stops the delete.
            if (MsgManager.Ask("是否删除该条数据?") == DialogResult.No) return;
            try
            {
                DataEnumerationManager_bs.Delete(item.id.ToString());
            }
            catch (Exception ex)
            {
                // On failure it returns without the success message or a reload, so the grid keeps
                // its rows.
                MsgManager.OnError(ex);
                return;
            }
            MsgManager.Show("删除成功");
            btnQuery_Click(null, null);
        }
    }
}
