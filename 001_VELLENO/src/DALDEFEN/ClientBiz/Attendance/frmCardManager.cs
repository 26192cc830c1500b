/*
 * Lets an operator search card holders, then bind or change a card for the selected holder, or
 * remove it. Queries go through CardManager.GetUserInfo into dgvCard. Each grid row carries SysNO
 * and UserType, which select either the cached Total.RelationshipList entry (UserType "2") or the
 * Total.EmployeeList entry, so those caches must hold the row's record. Every change ends in
 * Reload, which refreshes both caches and reruns the query so the grid shows the stored state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DALDEFEN.ClientBiz.Files;
using DALDEFEN.ClientBiz.SystemSetting;
using Interface.Persistence;
using VELLENO.Common;
using VELLENO.Common.CommonForm;

namespace DALDEFEN.ClientBiz.Attendance
{
    /// <summary>
    /// 卡管理：查询持卡人，为家长绑卡、换卡，为员工换卡，删除卡
    /// </summary>
    public partial class frmCardManager : BaseForm
    {
        public frmCardManager()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The class list starts with the sentinel "-1", which btnQuery_Click treats as no class
        /// filter; the type value, including "0", is always passed on.
        /// </summary>
        private void frmCardManager_Load(object sender, EventArgs e)
        {
            CommonOperation.SetDataGridStyle(dgvCard);
            DataTable type = new DataTable();
            type.Columns.Add("SysNO", typeof(string));
            type.Columns.Add("UserType", typeof(string));
            type.Rows.Add("0", "全部");
            type.Rows.Add("2", "家长");
            type.Rows.Add("3", "员工");
            cmbUserType.DataSource = type;
            cmbUserType.DisplayMember = "UserType";
            cmbUserType.ValueMember = "SysNO";

            DataTable dt = new DataTable();
            dt.Columns.Add("SysNO", typeof(string));
            dt.Columns.Add("ClassName", typeof(string));
            dt.Rows.Add("-1", "所有");
            // One entry per cached class, keyed by class_id as a string so it can be compared with
            // the "-1" sentinel.
            foreach (ClassInfo_ID c in Total.ClassList)
            {
                dt.Rows.Add(c.class_id.ToString(), c.name);
            }
            cmbClass.DataSource = dt;
            cmbClass.DisplayMember = "ClassName";
            cmbClass.ValueMember = "SysNO";
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // Name and card criteria are added trimmed and only when not blank; UserType is
                // always present, and GroupSysNO only when a real class is chosen.
                Hashtable ht = new Hashtable();
                ht["UserType"] = cmbUserType.SelectedValue;
                if (txtName.Text.Trim().Length > 0) ht["Name"] = txtName.Text.Trim();
                if (txtCard.Text.Trim().Length > 0) ht["CardNumber"] = txtCard.Text.Trim();
                if (cmbClass.SelectedValue.ToString() != "-1") ht["GroupSysNO"] = cmbClass.SelectedValue;
                DataTable table = CardManager.GetUserInfo(ht);
                dgvCard.DataSource = table;
                // Shows the row count with the 人 unit; for example, 12 rows give "12人".
                lblQty.Text = table.Rows.Count.ToString() + "人";
            }
            catch (Exception err)
            {
                MsgManager.OnError(err.Message);
            }
        }

        /// <summary>选中行：UserType "2" 为家长关系，"3" 为员工</summary>
        private DataRowView SelectedRow()
        {
            if (dgvCard.SelectedRows.Count == 0)
            {
                MsgManager.Warn("请先选择持卡人");
                return null;
            }
            return dgvCard.SelectedRows[0].DataBoundItem as DataRowView;
        }

        private void Reload()
        {
            // Both caches are reloaded before the query reruns, because bind and delete look
            // records up in them by SysNO.
            Total.RelationshipList = StudentManager_bs.GetRelationship_List();
            Total.EmployeeList = EmployeeManager_bs.Get_List();
            // Passing a null sender and null args works because the handler reads neither.
            btnQuery_Click(null, null);
        }

        private void btnBind_Click(object sender, EventArgs e)
        {
            try
            {
                DataRowView row = SelectedRow();
                if (row == null) return;
                string SysNO = row["SysNO"].ToString();
                if (row["UserType"].ToString() == "2")
                {
                    // Parent rows hand the cached relationship to frmSelectCardNumber, and
                    // txtNewCard is used only for employees. First throws if the cache lacks this
                    // SysNO, and the catch reports the error.
                    Relationship relationship = Total.RelationshipList.First(r => r.id.ToString() == SysNO);
                    if (new frmSelectCardNumber(relationship).ShowDialog() == DialogResult.OK) Reload();
                    return;
                }
                // 员工换卡：与家长绑卡同样先验卡
                string card = txtNewCard.Text.Trim().PadLeft(10, '0');
                // PadLeft makes the card at least ten characters long, so "12345" becomes
                // "0000012345" and the length test rejects only input longer than ten. The
                // separate blank check is needed because empty input would pad to ten zeros.
                if (txtNewCard.Text.Trim().Length == 0 || card.Length != 10)
                {
                    MsgManager.Warn("请输入10位卡号");
                    return;
                }
                if (CardRegisterManager.Check(card) == false)
                {
                    MsgManager.Warn("卡未授权，请向购卡供应商确认");
                    return;
                }
                // A non-empty result names the card's current holder, so a card already in use is
                // refused.
                string exist_name = RelativeManager.CheckCardExist(card);
                if (exist_name.Length > 0)
                {
                    MsgManager.Warn(card + exist_name + "，请换张卡再绑定");
                    return;
                }
                EmployeeInfo_bs employee = Total.EmployeeList.First(m => m.id.ToString() == SysNO);
                // Passes the employee's current card record, the employee id and the validated
                // number; the grid shows the outcome only after Reload refreshes the cache.
                EmployeeCardManager_bs.Card_Operation(employee.card, employee.id, card);
                MsgManager.Show("操作成功");
                Reload();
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
                DataRowView row = SelectedRow();
                if (row == null) return;
                // An empty CardNumber means this holder has no card to delete.
                string card = row["CardNumber"].ToString();
                if (card.Length == 0)
                {
                    MsgManager.Warn("该持卡人没有卡");
                    return;
                }
                if (MsgManager.Ask("是否删除卡号 " + card + "?") == DialogResult.No) return;
                string SysNO = row["SysNO"].ToString();
                if (row["UserType"].ToString() == "2")
                {
                    // 家长与幼儿的关系保留，只去掉卡号
                    Relationship relationship = Total.RelationshipList.First(r => r.id.ToString() == SysNO);
                    // The cached relationship is cleared in place first; then the card's rows are
                    // deleted and the relationship is inserted again without a card.
                    relationship.card = string.Empty;
                    StudentManager_bs.DeleteRelationship_ByCard(new List<string> { card });
                    StudentManager_bs.InsertRelationship(relationship);
                }
                else
                {
                    // Employees lose their card by the id of the cached card record, not by the
                    // card number.
                    EmployeeCardManager_bs.Delete(Total.EmployeeList.First(m => m.id.ToString() == SysNO).card.id);
                }
                Reload();
            }
            catch (Exception err)
            {
                MsgManager.OnError(err);
            }
        }
    }
}
