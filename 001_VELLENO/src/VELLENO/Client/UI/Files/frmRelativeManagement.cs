/*
 * Lists parents in the 家长信息 grid and lets the user edit a parent's name and phone in place, delete
 * a parent, or bind a card to one parent-child link. btnQuery_Click rebuilds the grid from
 * RelativeManager's parents, joined with Total.RelationshipList and Total.StudentList and filtered
 * by name, phone and class. Every write handler calls CommonBiz.InitTotalStudent and then
 * btnQuery_Click, so the grid is rebuilt after the write. SelectedRow commits any pending cell
 * edit before a handler reads the current row. The id column of the table carries the parent
 * record id that save and delete use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VELLENO.Common;
using DALDEFEN.ClientBiz;
using DALDEFEN.ClientBiz.Attendance;
using DALDEFEN.ClientBiz.Files;
using Interface.Persistence;

namespace VELLENO.Client.UI.Files
{
    /// <summary>
    /// 家长信息: one row per parent-child link (a parent without a child gets one row of its own).
    /// Name and phone are edited in the grid; the card of a link is bound through frmSelectCardNumber.
    /// </summary>
    public partial class frmRelativeManagement : VELLENO.Common.CommonForm.BaseForm
    {
        public frmRelativeManagement()
        {
            InitializeComponent();
        }

        private void frmRelativeManagement_Load(object sender, EventArgs e)
        {
            CommonOperation.SetDataGridStyle_Input(dgvRelative);
            List<ClassInfo_ID> classList = Total.ClassList;
            // Index 0 becomes the 所有 entry with class_id -1, so the query treats SelectedIndex 0,
            // or -1 with nothing selected, as no class filter.
            classList.Insert(0, new ClassInfo_ID { class_id = -1, name = "所有" });
            cmbClass.DataSource = classList;
            cmbClass.DisplayMember = "name";
            cmbClass.ValueMember = "class_id";
            // Runs the query once so the grid is filled when the form opens.
            btnQuery_Click(null, null);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                string name = txtName.Text.Trim();
                string phone = txtPhone.Text.Trim();
                DataTable dt = new DataTable();
                // All columns are strings. The id column holds rel.id, which save and delete parse
                // back; no grid column is bound to it.
                foreach (string c in new[] { "id", "card", "name", "phone", "relationship", "child", "ClassName" }) dt.Columns.Add(c, typeof(string));
                foreach (RelativeInfo rel in RelativeManager.GetRelativeInfo_List())
                {
                    // The name filter is a substring match, and an empty box keeps every parent.
                    if (name.Length > 0 && !rel.basic.name.Contains(name)) continue;
                    // As soon as a phone filter is typed, a parent with no phone is dropped.
                    if (phone.Length > 0 && (rel.basic.phone == null || !rel.basic.phone.Contains(phone))) continue;
                    List<Relationship> links = Total.RelationshipList.Where(r => r.parent.parent_id == rel.basic.parent_id).ToList();
                    // A parent with no links gets one row with empty card, relationship, child and
                    // class, but only when no class is selected, since it belongs to no class.
                    if (links.Count == 0 && cmbClass.SelectedIndex <= 0)
                    {
                        dt.Rows.Add(rel.id.ToString(), string.Empty, rel.basic.name, rel.basic.phone, string.Empty, string.Empty, string.Empty);
                    }
                    foreach (Relationship link in links)
                    {
                        // The child's current name and class come from Total.StudentList. If the
                        // child is not found there, the link's own child name is shown and the
                        // class is empty, so any class filter hides that row.
                        StudentInfo child = Total.StudentList.FirstOrDefault(s => s.basic.child_id == link.child.child_id);
                        string className = child == null ? string.Empty : child.basic.class_name;
                        // The class filter compares the class name text, not the class_id.
                        if (cmbClass.SelectedIndex > 0 && className != cmbClass.Text) continue;
                        dt.Rows.Add(rel.id.ToString(), link.card, rel.basic.name, rel.basic.phone, link.relationship,
                            child == null ? link.child.name : child.basic.name, className);
                    }
                }
                // Marks every row Unchanged, so btnSave_Click later finds only rows edited after
                // this load as Modified.
                dt.AcceptChanges();
                dgvRelative.DataSource = dt;
                lblQty.Text = dt.Rows.Count.ToString() + "条";
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private DataRowView SelectedRow()
        {
            if (dgvRelative.CurrentRow == null) return null;
            // Commits a cell still in edit mode, so its typed value reaches the bound DataRow
            // before the caller reads it.
            dgvRelative.EndEdit();
            return dgvRelative.CurrentRow.DataBoundItem as DataRowView;
        }

        private void dgvRelative_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // A link without a card is keyed by a placeholder, which is not shown.
            if (dgvRelative.Columns[e.ColumnIndex].DataPropertyName == "card" && e.Value is string && ((string)e.Value).IsFakeCard())
            {
                // Only the shown text is blanked. The row keeps the IsFakeCard value, which
                // btnCard_Click uses to find the link.
                e.Value = string.Empty;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            DataRowView current = SelectedRow();
            if (current == null) return;
            current.EndEdit();
            // the edited rows, which Enter may have left for the next one
            List<DataRow> rows = current.Row.Table.Rows.Cast<DataRow>().Where(r => r.RowState == DataRowState.Modified).ToList();
            // With no Modified row, only the current row is saved; a click with nothing edited
            // writes that row's values back unchanged.
            if (rows.Count == 0) rows.Add(current.Row);
            try
            {
                foreach (DataRow row in rows)
                {
                    string name = row["name"].ToString().Trim();
                    string phone = row["phone"].ToString().Trim();
                    // Checks run per row and stop at the first failing row, which shows a warning
                    // and skips the refresh.
                    if (name.Length == 0 || name.Length > 20)
                    {
                        MsgManager.Warn("姓名不能为空，且不能多于20字");
                        return;
                    }
                    if (!CommonOperation.IsMobilePhoneNumber(phone))
                    {
                        MsgManager.Warn("手机号非法");
                        return;
                    }
                    // The record is reloaded by id, so fields not shown in the grid are written
                    // back as stored.
                    RelativeInfo rel = RelativeManager.GetRelativeInfo_Single(long.Parse(row["id"].ToString()));
                    // The duplicate check runs only when the phone differs from the stored one, so
                    // a parent can keep its own phone.
                    if (phone != rel.basic.phone && RelativeManager.CheckPhoneExist(phone))
                    {
                        MsgManager.Warn("手机号 " + phone + " 已存在");
                        return;
                    }
                    rel.basic.name = name;
                    rel.basic.phone = phone;
                    // A parent without ext data gets one with an empty memo, so display_name can
                    // be set.
                    if (rel.ext == null) rel.ext = new Relative_Ext { memo = string.Empty };
                    rel.ext.display_name = name;
                    // A null result goes to the catch, which skips the cache reload and the
                    // refresh.
                    if (RelativeManager.UpdateRelativeInfo(rel) == null) throw new Exception("保存家长信息失败");
                }
                CommonBiz.InitTotalStudent();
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
            DataRowView row = SelectedRow();
            if (row == null) return;
            if (MsgManager.Ask("是否删除该家长及其关联?") == DialogResult.No) return;
            try
            {
                // Deletes by parent id, so every row of that parent disappears, not only the
                // selected link.
                RelativeManager.DeleteRelativeInfo(row["id"].ToString());
                CommonBiz.InitTotalStudent();
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
                return;
            }
            MsgManager.Show("删除成功");
            btnQuery_Click(null, null);
        }

        private void btnCard_Click(object sender, EventArgs e)
        {
            DataRowView row = SelectedRow();
            if (row == null) return;
            string card = row["card"].ToString();
            // Finds the link by its card value. A row with an empty card, such as a parent without
            // links, yields null and the warning.
            Relationship relationship = Total.RelationshipList.FirstOrDefault(r => card.Length > 0 && r.card == card);
            if (relationship == null)
            {
                MsgManager.Warn("该家长未关联幼儿");
                return;
            }
            frmSelectCardNumber frm = new frmSelectCardNumber(relationship);
            // The cache and grid are refreshed only when the dialog returns OK.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                CommonBiz.InitTotalStudent();
                btnQuery_Click(null, null);
            }
        }
    }
}
