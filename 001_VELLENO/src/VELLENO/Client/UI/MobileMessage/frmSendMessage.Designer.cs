namespace VELLENO.Client.UI.MobileMessage
{
    partial class frmSendMessage : VELLENO.Common.CommonForm.BaseForm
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
            cmbClass = new System.Windows.Forms.ComboBox();
            btnAddParents = new System.Windows.Forms.Button();
            btnAddEmployees = new System.Windows.Forms.Button();
            btnClear = new System.Windows.Forms.Button();
            label2 = new System.Windows.Forms.Label();
            cmbGroup = new System.Windows.Forms.ComboBox();
            btnAddGroup = new System.Windows.Forms.Button();
            btnDeleteGroup = new System.Windows.Forms.Button();
            txtGroupName = new System.Windows.Forms.TextBox();
            btnSaveGroup = new System.Windows.Forms.Button();
            groupBox2 = new System.Windows.Forms.GroupBox();
            txtContent = new System.Windows.Forms.TextBox();
            lblBalance = new System.Windows.Forms.Label();
            btnSend = new System.Windows.Forms.Button();
            dgvRecipients = new System.Windows.Forms.DataGridView();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            groupBox1.Size = new System.Drawing.Size(700, 85);
            groupBox1.Text = "收件人";
            groupBox1.Name = "groupBox1";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 25);
            label1.Text = "班级";
            label1.Name = "label1";
            groupBox1.Controls.Add(label1);
            // 
            // cmbClass
            // 
            cmbClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbClass.Location = new System.Drawing.Point(60, 21);
            cmbClass.Size = new System.Drawing.Size(110, 20);
            cmbClass.Name = "cmbClass";
            groupBox1.Controls.Add(cmbClass);
            // 
            // btnAddParents
            // 
            btnAddParents.Location = new System.Drawing.Point(180, 20);
            btnAddParents.Size = new System.Drawing.Size(90, 23);
            btnAddParents.Text = "添加家长";
            btnAddParents.Click += btnAddParents_Click;
            btnAddParents.Name = "btnAddParents";
            groupBox1.Controls.Add(btnAddParents);
            // 
            // btnAddEmployees
            // 
            btnAddEmployees.Location = new System.Drawing.Point(280, 20);
            btnAddEmployees.Size = new System.Drawing.Size(90, 23);
            btnAddEmployees.Text = "添加员工";
            btnAddEmployees.Click += btnAddEmployees_Click;
            btnAddEmployees.Name = "btnAddEmployees";
            groupBox1.Controls.Add(btnAddEmployees);
            // 
            // btnClear
            // 
            btnClear.Location = new System.Drawing.Point(380, 20);
            btnClear.Size = new System.Drawing.Size(69, 23);
            btnClear.Text = "清空";
            btnClear.Click += btnClear_Click;
            btnClear.Name = "btnClear";
            groupBox1.Controls.Add(btnClear);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(12, 55);
            label2.Text = "短信组";
            label2.Name = "label2";
            groupBox1.Controls.Add(label2);
            // 
            // cmbGroup
            // 
            cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbGroup.Location = new System.Drawing.Point(60, 51);
            cmbGroup.Size = new System.Drawing.Size(110, 20);
            cmbGroup.Name = "cmbGroup";
            groupBox1.Controls.Add(cmbGroup);
            // 
            // btnAddGroup
            // 
            btnAddGroup.Location = new System.Drawing.Point(180, 50);
            btnAddGroup.Size = new System.Drawing.Size(90, 23);
            btnAddGroup.Text = "添加组成员";
            btnAddGroup.Click += btnAddGroup_Click;
            btnAddGroup.Name = "btnAddGroup";
            groupBox1.Controls.Add(btnAddGroup);
            // 
            // btnDeleteGroup
            // 
            btnDeleteGroup.Location = new System.Drawing.Point(280, 50);
            btnDeleteGroup.Size = new System.Drawing.Size(90, 23);
            btnDeleteGroup.Text = "删除组";
            btnDeleteGroup.Click += btnDeleteGroup_Click;
            btnDeleteGroup.Name = "btnDeleteGroup";
            groupBox1.Controls.Add(btnDeleteGroup);
            // 
            // txtGroupName
            // 
            txtGroupName.Location = new System.Drawing.Point(380, 51);
            txtGroupName.Size = new System.Drawing.Size(110, 21);
            txtGroupName.Name = "txtGroupName";
            groupBox1.Controls.Add(txtGroupName);
            // 
            // btnSaveGroup
            // 
            btnSaveGroup.Location = new System.Drawing.Point(500, 50);
            btnSaveGroup.Size = new System.Drawing.Size(90, 23);
            btnSaveGroup.Text = "存为短信组";
            btnSaveGroup.Click += btnSaveGroup_Click;
            btnSaveGroup.Name = "btnSaveGroup";
            groupBox1.Controls.Add(btnSaveGroup);
            // 
            // groupBox2
            // 
            groupBox2.Dock = System.Windows.Forms.DockStyle.Right;
            groupBox2.Size = new System.Drawing.Size(300, 400);
            groupBox2.Text = "短信内容";
            groupBox2.Name = "groupBox2";
            // 
            // txtContent
            // 
            txtContent.Multiline = true;
            txtContent.Location = new System.Drawing.Point(12, 22);
            txtContent.Size = new System.Drawing.Size(276, 200);
            txtContent.Name = "txtContent";
            groupBox2.Controls.Add(txtContent);
            // 
            // lblBalance
            // 
            lblBalance.AutoSize = true;
            lblBalance.Location = new System.Drawing.Point(12, 235);
            lblBalance.Text = "短信余额：";
            lblBalance.Name = "lblBalance";
            groupBox2.Controls.Add(lblBalance);
            // 
            // btnSend
            // 
            btnSend.Location = new System.Drawing.Point(219, 230);
            btnSend.Size = new System.Drawing.Size(69, 23);
            btnSend.Text = "发送";
            btnSend.Click += btnSend_Click;
            btnSend.Name = "btnSend";
            groupBox2.Controls.Add(btnSend);
            // 
            // dgvRecipients
            // 
            dgvRecipients.AllowUserToAddRows = false;
            dgvRecipients.Dock = System.Windows.Forms.DockStyle.Fill;
            dgvRecipients.Name = "dgvRecipients";
            // 
            // frmSendMessage
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(700, 485);
            Controls.Add(dgvRecipients);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Name = "frmSendMessage";
            Text = "短信群发";
            Load += frmSendMessage_Load;
            ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbClass;
        private System.Windows.Forms.Button btnAddParents;
        private System.Windows.Forms.Button btnAddEmployees;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbGroup;
        private System.Windows.Forms.Button btnAddGroup;
        private System.Windows.Forms.Button btnDeleteGroup;
        private System.Windows.Forms.TextBox txtGroupName;
        private System.Windows.Forms.Button btnSaveGroup;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtContent;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.DataGridView dgvRecipients;
    }
}
