namespace VELLENO.Client.UI.MobileMessage
{
    partial class frmMobileMessageBaseSetup : VELLENO.Common.CommonForm.BaseForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            groupBox1 = new System.Windows.Forms.GroupBox();
            label1 = new System.Windows.Forms.Label();
            txtUserID = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            txtPassword = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            txtSignature = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            lblBalance = new System.Windows.Forms.Label();
            btnSave = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Location = new System.Drawing.Point(12, 12);
            groupBox1.Size = new System.Drawing.Size(300, 150);
            groupBox1.Text = "短信账户";
            groupBox1.Name = "groupBox1";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(15, 28);
            label1.Text = "账号";
            label1.Name = "label1";
            groupBox1.Controls.Add(label1);
            // 
            // txtUserID
            // 
            txtUserID.Location = new System.Drawing.Point(60, 24);
            txtUserID.Size = new System.Drawing.Size(220, 21);
            txtUserID.Name = "txtUserID";
            groupBox1.Controls.Add(txtUserID);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(15, 58);
            label2.Text = "密码";
            label2.Name = "label2";
            groupBox1.Controls.Add(label2);
            // 
            // txtPassword
            // 
            txtPassword.PasswordChar = '*';
            txtPassword.Location = new System.Drawing.Point(60, 54);
            txtPassword.Size = new System.Drawing.Size(220, 21);
            txtPassword.Name = "txtPassword";
            groupBox1.Controls.Add(txtPassword);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(15, 88);
            label3.Text = "签名";
            label3.Name = "label3";
            groupBox1.Controls.Add(label3);
            // 
            // txtSignature
            // 
            txtSignature.Location = new System.Drawing.Point(60, 84);
            txtSignature.Size = new System.Drawing.Size(220, 21);
            txtSignature.Name = "txtSignature";
            groupBox1.Controls.Add(txtSignature);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(15, 118);
            label4.Text = "余额";
            label4.Name = "label4";
            groupBox1.Controls.Add(label4);
            // 
            // lblBalance
            // 
            lblBalance.AutoSize = true;
            lblBalance.Location = new System.Drawing.Point(60, 118);
            lblBalance.Text = "";
            lblBalance.Name = "lblBalance";
            groupBox1.Controls.Add(lblBalance);
            // 
            // btnSave
            // 
            btnSave.Location = new System.Drawing.Point(237, 170);
            btnSave.Size = new System.Drawing.Size(75, 23);
            btnSave.Text = "保存";
            btnSave.Click += btnSave_Click;
            btnSave.Name = "btnSave";
            // 
            // frmMobileMessageBaseSetup
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(324, 205);
            Controls.Add(groupBox1);
            Controls.Add(btnSave);
            Name = "frmMobileMessageBaseSetup";
            Text = "账户设置";
            Load += frmMobileMessageBaseSetup_Load;
            ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtUserID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSignature;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.Button btnSave;
    }
}
