/*
 * Adds a new employee or edits an existing one. The constructor stores the mode and the record,
 * and Load fills the gender and group lists; when editing, it also copies the record into the
 * boxes. Save trims the input and runs Check, which may pad the card through its ref parameter. It
 * then writes the fields onto a new or the passed-in record and hands it with the card to
 * EmployeeManager_bs.Insert or Update. A successful save closes with DialogResult.OK, which the
 * list screen takes as its cue to query again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VELLENO.Common;
using DALDEFEN.ClientBiz.Files;
using DALDEFEN.ClientBiz.HttpR;
using DALDEFEN.ClientBiz.SystemSetting;
using Interface.Persistence;

namespace VELLENO.Client.UI.Files
{
    /// <summary>
    /// 员工信息 新增/编辑: the fields of a row of the staff import sheet, plus the duty. A new
    /// employee gets a login name as the import gives it (EmployeeManager_bs.get_loginName).
    /// </summary>
    public class frmEmployeeDetail : VELLENO.Common.CommonForm.BaseForm
    {
        private bool IsAdd = true;
        private EmployeeInfo_bs employee = null;
        private TextBox txtName;
        private ComboBox cmbGender;
        private TextBox txtPhone;
        private ComboBox cmbGroup;
        private TextBox txtDuty;
        private TextBox txtCard;
        private TextBox txtAddress;
        private Button btnSave;

        public frmEmployeeDetail(bool IsAdd, EmployeeInfo_bs employee)
        {
            InitializeComponent();
            this.IsAdd = IsAdd;
            this.employee = employee;
        }

        private void frmEmployeeDetail_Load(object sender, EventArgs e)
        {
            // The values "1" and "0" match basic.gender as a string in edit mode, and GetShowTable
            // in the list screen shows 1 as 男.
            frmStudentDetail.InitCombo(cmbGender, "1", "男", "0", "女");
            cmbGroup.DataSource = DataEnumerationManager_bs.Get_List_EmployeeGroup();
            cmbGroup.DisplayMember = "name";
            cmbGroup.ValueMember = "name";
            this.Text = IsAdd ? "新增员工" : "编辑员工";
            if (IsAdd) return;
            txtName.Text = employee.basic.name;
            cmbGender.SelectedValue = employee.basic.gender.ToString();
            txtPhone.Text = employee.basic.phone;
            cmbGroup.SelectedValue = employee.basic.workgroup ?? string.Empty;
            txtDuty.Text = employee.basic.workduty;
            // An existing record can have a null card or ext, so each falls back to an empty box.
            txtCard.Text = employee.card == null ? string.Empty : employee.card.card;
            txtAddress.Text = employee.ext == null ? string.Empty : employee.ext.address;
        }

        /// <summary>
        /// Returns the problem, or string.Empty. A changed card is padded to ten digits, must be
        /// registered with the card vendor and must not be bound yet.
        /// </summary>
        private string Check(string name, string phone, ref string card)
        {
            if (name.Length == 0) return "姓名不能为空";
            if (name.Length > 20) return "姓名不能多于20字";
            if (!CommonOperation.IsMobilePhoneNumber(phone)) return "手机号非法";
            // The duplicate-phone lookup runs only for a new employee or a changed number, so an
            // edit that keeps its own phone is not rejected. IsAdd is tested first, so the null
            // employee of add mode is never read.
            if ((IsAdd || phone != employee.basic.phone) && EmployeeManager_bs.CheckPhoneExist(phone)) return "手机号 " + phone + " 已存在";
            if (cmbGroup.SelectedItem == null) return "请选择部门";
            if (card.Length == 0) return string.Empty;
            // Padding changes the caller's value through ref, and the padded value is what gets
            // saved: "12345" becomes "0000012345". An input longer than ten characters is left as
            // is and fails the next test.
            card = card.PadLeft(10, '0');
            if (card.Length != 10) return "请输入10位卡号";
            // An unchanged card on an edit returns here, so the card the employee already holds
            // skips the vendor and binding checks.
            if (!IsAdd && employee.card != null && employee.card.card == card) return string.Empty;
            if (!CardRegisterManager.Check(card)) return "卡未授权，请向购卡供应商确认";
            string message = RelativeManager.CheckCardExist(card);
            // A non-empty message from CheckCardExist is reported after the card number as the
            // problem.
            return message.Length > 0 ? "卡号 " + card + message : string.Empty;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Spaces are removed inside the name too, so "张 三" is checked and saved as "张三".
                string name = txtName.Text.Trim().Replace(" ", "");
                string phone = txtPhone.Text.Trim();
                string card = txtCard.Text.Trim();
                string problem = Check(name, phone, ref card);
                if (problem.Length > 0)
                {
                    MsgManager.Warn(problem);
                    return;
                }
                // In edit mode emp is the object the list screen passed in, so the assignments
                // below change that object directly.
                EmployeeInfo_bs emp = employee;
                if (IsAdd)
                {
                    emp = new EmployeeInfo_bs { basic = new Employee_Basic(), ext = new Employee_Ext { memo = string.Empty, social_id = string.Empty } };
                    emp.basic.created_at = CommonOperation.GetTimeStamp();
                    emp.basic.login_name = EmployeeManager_bs.get_loginName(new List<string>());
                    emp.basic.privilege_group = "teacher";
                    emp.basic.school_id = URLManager.SchoolID;
                    emp.basic.status = 1;
                    emp.basic.portrait = string.Empty;
                    emp.basic.birthday = "1984-09-03";
                    emp.IgnoreList.Add("id");
                    emp.basic.IgnoreList.Add("id");
                    emp.basic.IgnoreList.Add("uid");
                }
                // An existing record may have no ext part; one is made here because display_name
                // and address are written to it below.
                if (emp.ext == null) emp.ext = new Employee_Ext { memo = string.Empty };
                emp.basic.name = name;
                emp.ext.display_name = name;
                emp.basic.gender = long.Parse(cmbGender.SelectedValue.ToString());
                emp.basic.phone = phone;
                emp.basic.workgroup = cmbGroup.SelectedValue.ToString();
                emp.basic.workduty = txtDuty.Text.Trim();
                emp.ext.address = txtAddress.Text.Trim();
                emp.basic.timestamp = CommonOperation.GetTimeStamp();
                // The possibly padded card goes in separately from emp; an empty string means no
                // card was entered.
                if (IsAdd)
                    EmployeeManager_bs.Insert(emp, card);
                else
                    EmployeeManager_bs.Update(emp, card);
                MsgManager.Show("保存成功");
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void InitializeComponent()
        {
            this.txtName = new TextBox();
            this.cmbGender = new ComboBox();
            this.txtPhone = new TextBox();
            this.cmbGroup = new ComboBox();
            this.txtDuty = new TextBox();
            this.txtCard = new TextBox();
            this.txtAddress = new TextBox();
            this.btnSave = new Button();
            this.SuspendLayout();
            frmStudentDetail.Place(this, "姓    名", txtName, 12, 12, 150);
            frmStudentDetail.Place(this, "性    别", cmbGender, 12, 40, 150);
            frmStudentDetail.Place(this, "手 机 号", txtPhone, 12, 68, 150);
            frmStudentDetail.Place(this, "部    门", cmbGroup, 12, 96, 150);
            frmStudentDetail.Place(this, "职    务", txtDuty, 12, 124, 150);
            frmStudentDetail.Place(this, "卡    号", txtCard, 12, 152, 150);
            frmStudentDetail.Place(this, "家庭住址", txtAddress, 12, 180, 150);
            this.btnSave.Location = new Point(147, 212);
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.ClientSize = new Size(240, 247);
            this.Controls.Add(this.btnSave);
            this.Name = "frmEmployeeDetail";
            this.Load += new EventHandler(this.frmEmployeeDetail_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
