/*
 * Lets the office publish notices to one class or to the whole garden, edit and delete them, and
 * view or delete each class's confirmations. btnQuery_Click rebuilds the notice grid from
 * InternalNotificationManager_bs.Get_List and then refreshes the feedback grid for the selected
 * row. Selected() maps the selected row back to a cached notice through a hidden id column, and
 * every action uses it. The editing field decides whether save inserts or updates, and New clears
 * it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Interface.Persistence;
using VELLENO.Common;
using VELLENO.Common.CommonForm;

namespace DALDEFEN.ClientBiz.FrontDesk
{
    /// <summary>
    /// 园办通知：发布、编辑、删除给各班的通知，查看和删除各班的确认回复
    /// </summary>
    public partial class frmNotification : BaseForm
    {
        /// <summary>
        /// The notice being edited; null while a new one is written.
        /// </summary>
        private internal_notification_bs editing = null;

        public frmNotification()
        {
            InitializeComponent();
        }

        private void frmNotification_Load(object sender, EventArgs e)
        {
            CommonOperation.SetDataGridStyle(dgvNotification);
            CommonOperation.SetDataGridStyle(dgvFeedback);
            // class_id -1 addresses every class, as the tablets read it.
            List<ClassInfo_ID> classes = new List<ClassInfo_ID> { new ClassInfo_ID { class_id = -1, name = "全园" } };
            // The whole-garden entry goes in first, so it is the first choice in the drop-down
            // ahead of the real classes.
            classes.AddRange(Total.ClassList);
            cmbClass.DisplayMember = "name";
            cmbClass.ValueMember = "class_id";
            cmbClass.DataSource = classes;
            // The query box is still empty here, and Contains("") is true for every title, so the
            // first load lists every notice.
            btnQuery_Click(null, null);
        }

        private string ClassName(long class_id)
        {
            ClassInfo_ID c = Total.ClassList.FirstOrDefault(x => x.class_id == class_id);
            // A class id missing from ClassList falls back to its number, so a notice for an
            // unknown class 7 shows "7".
            return class_id == -1 ? "全园" : (c == null ? class_id.ToString() : c.name);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = new DataTable();
                foreach (string c in new[] { "id", "班级", "标题", "内容", "发布时间" })
                    dt.Columns.Add(c);
                // Get_List also refreshes the list that the tablets read.
                foreach (internal_notification_bs n in InternalNotificationManager_bs.Get_List().Where(x => x.title.Contains(txtQueryTitle.Text.Trim())))
                {
                    dt.Rows.Add(n.id, ClassName(n.class_id), n.title, n.content, CommonOperation.GetDateTimeFromTimeStamp(n.created_at).ToString("yyyy-MM-dd HH:mm"));
                }
                dgvNotification.DataSource = dt;
                // The id column stays in the table but is hidden, because Selected() and the
                // feedback delete read it from the bound DataRowView.
                dgvNotification.Columns["id"].Visible = false;
                // Rebinding changes which row is selected, so the feedback grid is rebuilt to
                // match.
                dgvNotification_SelectionChanged(null, null);
            }
            catch (Exception err)
            {
                MsgManager.OnError(err);
            }
        }

        private internal_notification_bs Selected()
        {
            if (dgvNotification.SelectedRows.Count == 0)
                return null;
            // The id parsed from the hidden column is looked up in notificationList, which
            // Get_List filled; a notice that is not there yields null.
            long id = long.Parse((dgvNotification.SelectedRows[0].DataBoundItem as DataRowView)["id"].ToString());
            return InternalNotificationManager_bs.notificationList.FirstOrDefault(n => n.id == id);
        }

        private void dgvNotification_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                internal_notification_bs n = Selected();
                DataTable dt = new DataTable();
                foreach (string c in new[] { "id", "班级", "确认时间" })
                    dt.Columns.Add(c);
                // With no selection the grid still gets an empty table, so hiding the id column
                // below has a column to hide.
                if (n != null)
                {
                    foreach (internal_notification_feedback_bs f in InternalNotificationManager_bs.Get_List_feedback(n.id))
                        dt.Rows.Add(f.id, ClassName(f.class_id), CommonOperation.GetDateTimeFromTimeStamp(f.created_at).ToString("yyyy-MM-dd HH:mm"));
                }
                dgvFeedback.DataSource = dt;
                dgvFeedback.Columns["id"].Visible = false;
            }
            catch (Exception err)
            {
                MsgManager.OnError(err);
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            editing = null;
            // Clearing editing makes the next save insert a new notice.
            txtTitle.Text = txtContent.Text = string.Empty;
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            internal_notification_bs n = Selected();
            if (n == null)
            {
                MsgManager.Warn("请先选择通知");
                return;
            }
            editing = n;
            // SelectedValue is matched against class_id, so a whole-garden notice (-1) selects the
            // first entry.
            cmbClass.SelectedValue = n.class_id;
            txtTitle.Text = n.title;
            txtContent.Text = n.content;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtTitle.Text.Trim() == string.Empty || txtContent.Text.Trim() == string.Empty)
                {
                    MsgManager.Warn("请输入通知标题和内容");
                    return;
                }
                // Only a new notice gets a creation timestamp; an edited one keeps its original
                // created_at.
                internal_notification_bs n = editing ?? new internal_notification_bs { created_at = CommonOperation.GetTimeStamp() };
                n.class_id = (long)cmbClass.SelectedValue;
                n.title = txtTitle.Text.Trim();
                n.content = txtContent.Text.Trim();
                if (editing == null)
                {
                    // Insert leaves the id field out because it is listed in IgnoreList.
                    n.IgnoreList.Add("id");
                    InternalNotificationManager_bs.Insert(n);
                }
                else
                {
                    InternalNotificationManager_bs.Update(n);
                }
                // Resetting before requery means a second save right after this one inserts rather
                // than updating again.
                btnNew_Click(null, null);
                btnQuery_Click(null, null);
            }
            catch (Exception err)
            {
                MsgManager.OnError(err);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                internal_notification_bs n = Selected();
                if (n == null)
                {
                    MsgManager.Warn("请先选择通知");
                    return;
                }
                if (MsgManager.Ask("确定要删除通知 " + n.title + " 及其回复吗？") != DialogResult.Yes)
                    return;
                // The confirmation above tells the user that the notice's replies go with it.
                InternalNotificationManager_bs.Delete(n.id.ToString());
                btnQuery_Click(null, null);
            }
            catch (Exception err)
            {
                MsgManager.OnError(err);
            }
        }

        private void btnDeleteFeedback_Click(object sender, EventArgs e)
        {
            try
            {
                internal_notification_bs n = Selected();
                if (n == null || dgvFeedback.SelectedRows.Count == 0)
                {
                    MsgManager.Warn("请先选择回复");
                    return;
                }
                if (MsgManager.Ask("确定要删除这条回复吗？") != DialogResult.Yes)
                    return;
                // A feedback row is removed by the notice id together with the hidden id from the
                // feedback grid.
                InternalNotificationManager_bs.Delete_feedback(n.id, long.Parse((dgvFeedback.SelectedRows[0].DataBoundItem as DataRowView)["id"].ToString()));
                // Only the feedback grid is reloaded; the notice list is unchanged.
                dgvNotification_SelectionChanged(null, null);
            }
            catch (Exception err)
            {
                MsgManager.OnError(err);
            }
        }
    }
}
