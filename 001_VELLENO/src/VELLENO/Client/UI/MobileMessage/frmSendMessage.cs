/*
 * Builds a recipient table of names and phones from a class's parents, all employees or a saved
 * SMS group, and lets the user save that table as a group or delete a group. Sending filters and
 * deduplicates the phones, rejects content that fails the censorship check, and picks a single or
 * batch send by recipient count. A record is stored and the balance label refreshed only after the
 * send reports success. Every handler works on the shared dtRecipients table, whose columns are
 * created in Load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Interface.Persistence;
using VELLENO.Common;
using VELLENO.Common.CommonForm;
using DALDEFEN.ClientBiz;
using DALDEFEN.ClientBiz.SMS;

namespace VELLENO.Client.UI.MobileMessage
{
    /// <summary>
    /// 短信群发：选收件人（班级家长、员工、短信组），检查敏感词后发送并保存记录
    /// </summary>
    public partial class frmSendMessage : BaseForm
    {
        /// <summary>
        /// Holds the columns 姓名 and 手机号, added in Load; the grid is bound to this table, so rows
        /// added here show at once and edits in the grid land here.
        /// </summary>
        private DataTable dtRecipients = new DataTable();

        public frmSendMessage()
        {
            InitializeComponent();
        }

        private void frmSendMessage_Load(object sender, EventArgs e)
        {
            try
            {
                CommonOperation.SetDataGridStyle_Input(dgvRecipients);
                dtRecipients.Columns.Add("姓名");
                dtRecipients.Columns.Add("手机号");
                dgvRecipients.DataSource = dtRecipients;
                cmbClass.DisplayMember = "name";
                cmbClass.ValueMember = "class_id";
                cmbClass.DataSource = Total.ClassList.ToList();
                LoadGroups();
                ShowBalance();
            }
            catch (Exception err)
            {
                MsgManager.OnError(err);
            }
        }

        private void LoadGroups()
        {
            cmbGroup.DisplayMember = "name";
            cmbGroup.DataSource = SMSManager.Get_Group_List() ?? new List<SMSGroup>();
        }

        private void ShowBalance()
        {
            lblBalance.Text = "短信余额：" + SMSManager.GetAvailableQTY() + "条";
        }

        /// <summary>
        /// Skips a phone already in the table by exact string match, so the first name added for a
        /// number is kept. For example, if an employee shares a phone with a parent already added,
        /// the parent's row stays.
        /// </summary>
        private void AddRecipient(string name, string phone)
        {
            if (!dtRecipients.Rows.Cast<DataRow>().Any(r => r["手机号"].ToString() == phone))
                dtRecipients.Rows.Add(name, phone);
        }

        private void btnAddParents_Click(object sender, EventArgs e)
        {
            if (cmbClass.SelectedValue == null)
                return;
            // The unboxing cast needs the class list's class_id values to be boxed longs.
            long class_id = (long)cmbClass.SelectedValue;
            foreach (Relationship r in Total.RelationshipList.Where(x => x.child.class_id == class_id))
                AddRecipient(r.parent.name, r.parent.phone);
        }

        private void btnAddEmployees_Click(object sender, EventArgs e)
        {
            // A null employee list adds nothing.
            foreach (EmployeeInfo_bs m in Total.EmployeeList ?? new List<EmployeeInfo_bs>())
                AddRecipient(m.basic.name, m.basic.phone);
        }

        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            SMSGroup g = cmbGroup.SelectedItem as SMSGroup;
            // A group with no member list adds nothing.
            if (g == null || g.members == null)
                return;
            foreach (SMSGroupMember m in g.members)
                AddRecipient(m.name, m.phone);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            dtRecipients.Rows.Clear();
        }

        private void btnSaveGroup_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtGroupName.Text.Trim() == string.Empty || dtRecipients.Rows.Count == 0)
                {
                    MsgManager.Warn("请输入组名并添加收件人");
                    return;
                }
                // Copies the current rows as they stand, without the phone check used when
                // sending; LoadGroups then rebinds the combo so the new group is listed.
                SMSGroup g = new SMSGroup { name = txtGroupName.Text.Trim(), members = new List<SMSGroupMember>() };
                foreach (DataRow r in dtRecipients.Rows)
                    g.members.Add(new SMSGroupMember { name = r["姓名"].ToString(), phone = r["手机号"].ToString() });
                SMSManager.Insert_Group(g);
                LoadGroups();
            }
            catch (Exception err)
            {
                MsgManager.OnError(err);
            }
        }

        private void btnDeleteGroup_Click(object sender, EventArgs e)
        {
            try
            {
                SMSGroup g = cmbGroup.SelectedItem as SMSGroup;
                if (g == null || MsgManager.Ask("确定要删除短信组 " + g.name + " 吗？") != DialogResult.Yes)
                    return;
                // The group id is passed as a string; after deletion the combo is reloaded.
                SMSManager.Delete_Group(g.id.ToString());
                LoadGroups();
            }
            catch (Exception err)
            {
                MsgManager.OnError(err);
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits a cell still being edited so that a just-typed number reaches
                // dtRecipients before it is read.
                dgvRecipients.EndEdit();
                // Each phone is trimmed, kept only if IsMobilePhoneNumber accepts it, then
                // deduplicated. For example, the rows "13900000000 ", "13900000000" and "abc" give
                // one phone, and the count shown at the end is 1.
                List<string> phones = dtRecipients.Rows.Cast<DataRow>().Select(r => r["手机号"].ToString().Trim())
                    .Where(CommonOperation.IsMobilePhoneNumber).Distinct().ToList();
                string content = txtContent.Text.Trim();
                if (phones.Count == 0)
                {
                    MsgManager.Warn("请添加收件人");
                    return;
                }
                if (content == string.Empty)
                {
                    MsgManager.Warn("请输入短信内容");
                    return;
                }
                string word = string.Empty;
                // On a hit, CheckCensorship returns false and sets word to the matched term, which
                // is shown to the user.
                if (!MessageCensorship.CheckCensorship(content, ref word))
                {
                    MsgManager.Warn("短信内容含有敏感词：" + word);
                    return;
                }
                string phoneList = string.Join(",", phones);
                // The numbers are comma-joined; one number goes through SendSingle, two or more
                // through SendBatch.
                bool sent = phones.Count == 1 ? SMSManager.SendSingle(phoneList, content) : SMSManager.SendBatch(phoneList, content);
                if (!sent)
                {
                    MsgManager.Warn("短信发送失败，请检查短信账户和余额");
                    return;
                }
                // Only reached after a successful send, so the stored record lists exactly the
                // numbers that were sent.
                SMSRecord record = new SMSRecord { phone_list = phoneList, content = content, created_at = CommonOperation.GetTimeStamp() };
                SMSManager.Insert_Record(record);
                ShowBalance();
                MsgManager.Show("已发送给" + phones.Count + "人");
            }
            catch (Exception err)
            {
                MsgManager.OnError(err);
            }
        }
    }
}
