/*
 * Shows a modal sign-in dialog and, once the login succeeds, fills the application-wide login
 * state. btnLogin_Click checks the inputs and calls the static Login. Login asks the backend,
 * parses the employee record and then sets URLManager and AppConst in a fixed order. Enter clicks
 * the login button, and Esc or the cancel button closes the dialog with Cancel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DALDEFEN.ClientBiz.Files;
using DALDEFEN.ClientBiz.HttpR;
using DALDEFEN.ClientBiz.SystemSetting;
using Interface.Persistence;
using Newtonsoft.Json;
using VELLENO.Common;
using VELLENO.Common.CommonForm;

namespace VELLENO.Client.UI
{
    /// <summary>
    /// 登录。The dialog closes with OK only after the backend accepted the account; until then it
    /// stays open.
    /// </summary>
    public class frmLogin : BaseForm
    {
        public frmLogin()
        {
            InitializeComponent();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // The account is checked after trimming, so an account of only spaces counts as empty.
            // The password is never trimmed, and any spaces in it are sent as typed.
            if (txtAccount.Text.Trim() == string.Empty || txtPassword.Text == string.Empty)
            {
                MsgManager.Warn("请输入账号和密码");
                return;
            }
            try
            {
                if (Login(txtAccount.Text.Trim(), txtPassword.Text))
                {
                    // Setting DialogResult closes the modal dialog; a refused login leaves it open
                    // for another try.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    MsgManager.Warn("账号或密码错误");
                }
            }
            catch (Exception ex)
            {
                // Other failures, such as network or parsing errors, end here, and the dialog
                // stays open.
                MsgManager.OnError(ex);
            }
        }

        /// <summary>
        /// 登录并设置登录用户、学校信息。The answer is the employee record; the server refuses a
        /// wrong account or password with 401. URLManager.InitURL1 must run first.
        /// </summary>
        public static bool Login(string UserID, string pwd)
        {
            string answer;
            try
            {
                // Only an error whose message contains "(401)" counts as a wrong account or
                // password; every other exception passes to the caller.
                answer = LoginUserManager.Login(UserID, pwd);
            }
            catch (Exception ex) when (ex.Message.Contains("(401)"))
            {
                return false;
            }
            LoginUser user = JsonConvert.DeserializeObject<LoginUser>(answer);
            // WebManager signs portal links with the typed password.
            user.password = pwd;
            // The steps run in this order: school id, then InitURL2, then the current user, and
            // only then the school lookup whose name fills KindergardenName.
            URLManager.SchoolID = user.school_id;
            URLManager.InitURL2();
            AppConst.CurrentLoginUser = user;
            // uid is the employee record id that user_privilege.user_id and warehouse employees name.
            AppConst.SetLoginUserInfo(user.uid.ToString(), UserID, user.name, user.privilege_group, pwd);
            AppConst.CurrentSchoolInfo = SchoolInfoManager.GetSchoolInfo_Single();
            AppConst.KindergardenName = AppConst.CurrentSchoolInfo.name;
            AppConst.KindergardenNumber = user.school_id.ToString();
            return true;
        }

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtAccount = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnLogin = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 30);
            this.label1.Name = "label1";
            this.label1.Text = "账号";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 66);
            this.label2.Name = "label2";
            this.label2.Text = "密码";
            // 
            // txtAccount
            // 
            this.txtAccount.Location = new System.Drawing.Point(80, 26);
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.Size = new System.Drawing.Size(170, 21);
            this.txtAccount.TabIndex = 0;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(80, 62);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(170, 21);
            this.txtPassword.TabIndex = 1;
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(80, 104);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(75, 23);
            this.btnLogin.TabIndex = 2;
            this.btnLogin.Text = "登录";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(175, 104);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmLogin
            // 
            this.AcceptButton = this.btnLogin;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(290, 150);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtAccount);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.btnCancel);
            this.Name = "frmLogin";
            this.ShowInTaskbar = true;
            this.Text = "幼乐宝幼儿园管理云 - 登录";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtAccount;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.Button btnCancel;
    }
}
