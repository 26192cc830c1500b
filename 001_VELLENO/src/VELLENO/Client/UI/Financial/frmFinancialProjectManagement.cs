/*
 * Loads fee items and fee groups into two editable grids, lets the user add rows, edit cells, save
 * and delete, and reloads both grids after every change. btnQuery_Click builds fresh DataTables
 * from FinancialProjectManager and FinancialProjectGroupManager and calls AcceptChanges, so at
 * save time only rows the user added or edited are in the Added or Modified state. Each save
 * handler commits the pending grid edit, checks row by row, writes through the manager, then
 * queries again. A group's items travel as one comma-joined string of short names, which the group
 * save splits and maps back to item SysNOs.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VELLENO.Common;
using VELLENO.ClientBiz.Financial;
using VELLENO.Interfaces.Persistence;

namespace VELLENO.Client.UI.Financial
{
    /// <summary>
    /// 费用设置: the fee items (upper grid) and their groups (lower grid), edited in the grids. A group
    /// lists its items by short name, as 费用打单 takes them.
    /// </summary>
    public partial class frmFinancialProjectManagement : VELLENO.Common.CommonForm.BaseForm
    {
        public frmFinancialProjectManagement()
        {
            InitializeComponent();
        }

        private void frmFinancialProjectManagement_Load(object sender, EventArgs e)
        {
            CommonOperation.SetDataGridStyle_Input(dgvProject);
            CommonOperation.SetDataGridStyle_Input(dgvGroup);
            // Runs the query with the still-empty filters, so both grids are bound to a DataTable
            // before any add or save button needs one.
            btnQuery_Click(null, null);
        }

        /// <summary>
        /// Only non-blank filters are added, so an empty box means no filter; the same table feeds
        /// both the item query and the group query.
        /// </summary>
        private Hashtable GetParams()
        {
            Hashtable htParams = new Hashtable();
            if (txtName.Text.Trim().Length > 0) htParams.Add("Name", txtName.Text.Trim());
            if (txtShortName.Text.Trim().Length > 0) htParams.Add("ShortName", txtShortName.Text.Trim());
            return htParams;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtProject = new DataTable { Columns = { "SysNO", "类别", "项目名称", "简称", "单价", "备注" } };
                foreach (DataRow dr in FinancialProjectManager.GetProjectList(GetParams()).Rows)
                {
                    dtProject.Rows.Add(dr["SysNO"], dr["ParentName"], dr["Name"], dr["ShortName"], dr["Value"], dr["Memo"]);
                }
                // Marks every loaded row Unchanged. Without this, every row would count as Added
                // and the save loop would write each of them again.
                dtProject.AcceptChanges();
                dgvProject.DataSource = dtProject;
                dgvProject.Columns["SysNO"].Visible = false;

                DataTable dtGroup = new DataTable { Columns = { "SysNO", "分组名称", "分组简称", "项目简称" } };
                foreach (DataRow dr in FinancialProjectGroupManager.GetGroupList(GetParams()).Rows)
                {
                    // Runs one lookup per group and joins the item short names with commas; for
                    // example, items 保 and 餐 give "保,餐", the same form btnSaveGroup splits.
                    string items = string.Join(",", FinancialProjectGroupManager.GetProjectByGroup(dr["SysNO"].ToString()).Rows.Cast<DataRow>().Select(p => p["ShortName"].ToString()));
                    dtGroup.Rows.Add(dr["SysNO"], dr["Name"], dr["ShortName"], items);
                }
                dtGroup.AcceptChanges();
                dgvGroup.DataSource = dtGroup;
                dgvGroup.Columns["SysNO"].Visible = false;
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void btnAddProject_Click(object sender, EventArgs e)
        {
            DataTable dt = dgvProject.DataSource as DataTable;
            // A new row gets an empty SysNO, which the save loop reads as an insert, and a
            // category prefilled from GetParentName(3). The remaining cells stay DBNull and become
            // empty strings when saved.
            if (dt != null) dt.Rows.Add(string.Empty, FinancialProjectManager.GetParentName(3));
        }

        private void btnSaveProject_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = dgvProject.DataSource as DataTable;
                if (dt == null) return;
                // Both calls push an open cell edit into the DataRow. Without them the last typed
                // value would be missing and the row might not yet be marked Modified.
                dgvProject.EndEdit();
                BindingContext[dt].EndCurrentEdit();
                DataTable dtParent = FinancialProjectManager.GetParentInfo();
                foreach (DataRow dr in dt.Rows)
                {
                    // Unchanged rows are skipped. A rejected row ends the whole loop with return:
                    // rows before it are already written and the grids are not reloaded.
                    if (dr.RowState != DataRowState.Added && dr.RowState != DataRowState.Modified) continue;
                    FinancialProject project = new FinancialProject();
                    project.SysNO = dr["SysNO"].ToString();
                    project.Name = dr["项目名称"].ToString().Trim();
                    project.ShortName = dr["简称"].ToString().Trim();
                    project.Value = dr["单价"].ToString().Trim();
                    project.Memo = dr["备注"].ToString().Trim();
                    // Single quotes are doubled for the DataTable filter expression, so a category
                    // such as a'b is matched literally; no match means an unknown category.
                    DataRow[] parent = dtParent.Select("EnumName = '" + dr["类别"].ToString().Trim().Replace("'", "''") + "'");
                    double value;
                    // The price must parse as a double, yet the trimmed text itself, not the
                    // parsed number, is what gets stored.
                    if (project.Name == string.Empty || project.ShortName == string.Empty || !double.TryParse(project.Value, out value) || parent.Length == 0)
                    {
                        MsgManager.Warn("请输入项目名称、简称和单价，类别为保育费、食宿费或杂费");
                        return;
                    }
                    if (FinancialProjectManager.CheckProjectNameExist(project.Name, project.SysNO))
                    {
                        MsgManager.Warn("收费项目 " + project.Name + " 已存在");
                        return;
                    }
                    project.ParentSysNO = parent[0]["SysNO"].ToString();
                    // An empty SysNO marks a row added through btnAddProject.
                    if (project.SysNO == string.Empty)
                    {
                        FinancialProjectManager.InsertProjectInfo(project);
                    }
                    else
                    {
                        FinancialProjectManager.UpdateProjectInfo(project);
                    }
                }
                MsgManager.Show("保存成功");
                btnQuery_Click(null, null);
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private string SelectedSysNO(DataGridView dgv)
        {
            // Returns empty when no row is current. A row added but not yet saved also gives
            // empty, since its SysNO is string.Empty, so the delete handlers then do nothing.
            if (dgv.CurrentRow == null || dgv.CurrentRow.DataBoundItem == null) return string.Empty;
            return (dgv.CurrentRow.DataBoundItem as DataRowView)["SysNO"].ToString();
        }

        private void btnDeleteProject_Click(object sender, EventArgs e)
        {
            try
            {
                string id = SelectedSysNO(dgvProject);
                if (id == string.Empty) return;
                if (MsgManager.Ask("是否删除该收费项目?") == DialogResult.No) return;
                FinancialProjectManager.DeleteProject(id);
                btnQuery_Click(null, null);
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            DataTable dt = dgvGroup.DataSource as DataTable;
            if (dt != null) dt.Rows.Add(string.Empty);
        }

        private void btnSaveGroup_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = dgvGroup.DataSource as DataTable;
                if (dt == null) return;
                dgvGroup.EndEdit();
                BindingContext[dt].EndCurrentEdit();
                // Loads all items, unfiltered, so short names typed in a group resolve whatever
                // the current query filters are.
                DataTable dtProject = FinancialProjectManager.GetProjectList(new Hashtable());
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr.RowState != DataRowState.Added && dr.RowState != DataRowState.Modified) continue;
                    FinitialProjectGroup group = new FinitialProjectGroup();
                    group.SysNO = dr["SysNO"].ToString();
                    group.Name = dr["分组名称"].ToString().Trim();
                    group.ShortName = dr["分组简称"].ToString().Trim();
                    if (group.Name == string.Empty || group.ShortName == string.Empty)
                    {
                        MsgManager.Warn("请输入分组名称和简称");
                        return;
                    }
                    // Both the ASCII and the full-width comma separate names, and empty entries
                    // are dropped: "A，B,,C" yields A, B and C.
                    foreach (string shortName in dr["项目简称"].ToString().Split(new[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        // The first item whose short name equals the trimmed entry is used; an
                        // unknown name stops the save with a warning.
                        DataRow project = dtProject.Rows.Cast<DataRow>().FirstOrDefault(p => p["ShortName"].ToString() == shortName.Trim());
                        if (project == null)
                        {
                            MsgManager.Warn("没有简称为 " + shortName.Trim() + " 的收费项目");
                            return;
                        }
                        group.ProjectList.Add(new FinancialProject { SysNO = project["SysNO"].ToString() });
                    }
                    FinancialProjectGroupManager.InsertGroupInfo(group);
                }
                MsgManager.Show("保存成功");
                btnQuery_Click(null, null);
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void btnDeleteGroup_Click(object sender, EventArgs e)
        {
            try
            {
                string id = SelectedSysNO(dgvGroup);
                if (id == string.Empty) return;
                if (MsgManager.Ask("是否删除该分组?") == DialogResult.No) return;
                FinancialProjectGroupManager.DeleteGroupInfo(id);
                btnQuery_Click(null, null);
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }
    }
}
