namespace DALDEFEN.ClientBiz.FrontDesk
{
    partial class frmVisitorManagement : VELLENO.Common.CommonForm.BaseForm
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
            dtpFrom = new System.Windows.Forms.DateTimePicker();
            label2 = new System.Windows.Forms.Label();
            dtpTo = new System.Windows.Forms.DateTimePicker();
            label3 = new System.Windows.Forms.Label();
            txtQueryName = new System.Windows.Forms.TextBox();
            btnQuery = new System.Windows.Forms.Button();
            groupBox2 = new System.Windows.Forms.GroupBox();
            label4 = new System.Windows.Forms.Label();
            txtName = new System.Windows.Forms.TextBox();
            label5 = new System.Windows.Forms.Label();
            cmbCertType = new System.Windows.Forms.ComboBox();
            label6 = new System.Windows.Forms.Label();
            txtCertNo = new System.Windows.Forms.TextBox();
            label7 = new System.Windows.Forms.Label();
            cmbReason = new System.Windows.Forms.ComboBox();
            label8 = new System.Windows.Forms.Label();
            nudQuantity = new System.Windows.Forms.NumericUpDown();
            label9 = new System.Windows.Forms.Label();
            cmbVisitee = new System.Windows.Forms.ComboBox();
            label10 = new System.Windows.Forms.Label();
            txtMemo = new System.Windows.Forms.TextBox();
            pbPhoto = new System.Windows.Forms.PictureBox();
            btnNew = new System.Windows.Forms.Button();
            btnEdit = new System.Windows.Forms.Button();
            btnSave = new System.Windows.Forms.Button();
            btnDelete = new System.Windows.Forms.Button();
            btnPhoto = new System.Windows.Forms.Button();
            dgvVisitor = new System.Windows.Forms.DataGridView();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            groupBox1.Size = new System.Drawing.Size(760, 60);
            groupBox1.Text = "查询条件";
            groupBox1.Name = "groupBox1";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 26);
            label1.Text = "日期";
            label1.Name = "label1";
            groupBox1.Controls.Add(label1);
            // 
            // dtpFrom
            // 
            dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpFrom.Location = new System.Drawing.Point(45, 22);
            dtpFrom.Size = new System.Drawing.Size(100, 21);
            dtpFrom.Name = "dtpFrom";
            groupBox1.Controls.Add(dtpFrom);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(150, 26);
            label2.Text = "至";
            label2.Name = "label2";
            groupBox1.Controls.Add(label2);
            // 
            // dtpTo
            // 
            dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpTo.Location = new System.Drawing.Point(170, 22);
            dtpTo.Size = new System.Drawing.Size(100, 21);
            dtpTo.Name = "dtpTo";
            groupBox1.Controls.Add(dtpTo);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(285, 26);
            label3.Text = "姓名";
            label3.Name = "label3";
            groupBox1.Controls.Add(label3);
            // 
            // txtQueryName
            // 
            txtQueryName.Location = new System.Drawing.Point(320, 22);
            txtQueryName.Size = new System.Drawing.Size(100, 21);
            txtQueryName.Name = "txtQueryName";
            groupBox1.Controls.Add(txtQueryName);
            // 
            // btnQuery
            // 
            btnQuery.Location = new System.Drawing.Point(435, 21);
            btnQuery.Size = new System.Drawing.Size(69, 23);
            btnQuery.Text = "查询";
            btnQuery.Click += btnQuery_Click;
            btnQuery.Name = "btnQuery";
            groupBox1.Controls.Add(btnQuery);
            // 
            // groupBox2
            // 
            groupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            groupBox2.Size = new System.Drawing.Size(760, 150);
            groupBox2.Text = "访客登记";
            groupBox2.Name = "groupBox2";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(12, 26);
            label4.Text = "姓名";
            label4.Name = "label4";
            groupBox2.Controls.Add(label4);
            // 
            // txtName
            // 
            txtName.Location = new System.Drawing.Point(70, 22);
            txtName.Size = new System.Drawing.Size(120, 21);
            txtName.Name = "txtName";
            groupBox2.Controls.Add(txtName);
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(200, 26);
            label5.Text = "证件类型";
            label5.Name = "label5";
            groupBox2.Controls.Add(label5);
            // 
            // cmbCertType
            // 
            cmbCertType.Location = new System.Drawing.Point(260, 22);
            cmbCertType.Size = new System.Drawing.Size(90, 20);
            cmbCertType.Items.AddRange(new object[] { "身份证", "护照", "其他" });
            cmbCertType.Name = "cmbCertType";
            groupBox2.Controls.Add(cmbCertType);
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(360, 26);
            label6.Text = "证件号码";
            label6.Name = "label6";
            groupBox2.Controls.Add(label6);
            // 
            // txtCertNo
            // 
            txtCertNo.Location = new System.Drawing.Point(420, 22);
            txtCertNo.Size = new System.Drawing.Size(160, 21);
            txtCertNo.Name = "txtCertNo";
            groupBox2.Controls.Add(txtCertNo);
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(12, 56);
            label7.Text = "来访事由";
            label7.Name = "label7";
            groupBox2.Controls.Add(label7);
            // 
            // cmbReason
            // 
            cmbReason.Location = new System.Drawing.Point(70, 52);
            cmbReason.Size = new System.Drawing.Size(120, 20);
            cmbReason.Name = "cmbReason";
            groupBox2.Controls.Add(cmbReason);
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(200, 56);
            label8.Text = "人数";
            label8.Name = "label8";
            groupBox2.Controls.Add(label8);
            // 
            // nudQuantity
            // 
            nudQuantity.Location = new System.Drawing.Point(260, 52);
            nudQuantity.Size = new System.Drawing.Size(90, 21);
            nudQuantity.Minimum = 1;
            nudQuantity.Maximum = 100;
            nudQuantity.Name = "nudQuantity";
            groupBox2.Controls.Add(nudQuantity);
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(360, 56);
            label9.Text = "被访人";
            label9.Name = "label9";
            groupBox2.Controls.Add(label9);
            // 
            // cmbVisitee
            // 
            cmbVisitee.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbVisitee.Location = new System.Drawing.Point(420, 52);
            cmbVisitee.Size = new System.Drawing.Size(160, 20);
            cmbVisitee.Name = "cmbVisitee";
            groupBox2.Controls.Add(cmbVisitee);
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(12, 86);
            label10.Text = "备注";
            label10.Name = "label10";
            groupBox2.Controls.Add(label10);
            // 
            // txtMemo
            // 
            txtMemo.Location = new System.Drawing.Point(70, 82);
            txtMemo.Size = new System.Drawing.Size(510, 21);
            txtMemo.Name = "txtMemo";
            groupBox2.Controls.Add(txtMemo);
            // 
            // pbPhoto
            // 
            pbPhoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pbPhoto.Location = new System.Drawing.Point(600, 18);
            pbPhoto.Size = new System.Drawing.Size(100, 120);
            pbPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pbPhoto.Name = "pbPhoto";
            groupBox2.Controls.Add(pbPhoto);
            // 
            // btnNew
            // 
            btnNew.Location = new System.Drawing.Point(70, 112);
            btnNew.Size = new System.Drawing.Size(69, 23);
            btnNew.Text = "新增";
            btnNew.Click += btnNew_Click;
            btnNew.Name = "btnNew";
            groupBox2.Controls.Add(btnNew);
            // 
            // btnEdit
            // 
            btnEdit.Location = new System.Drawing.Point(155, 112);
            btnEdit.Size = new System.Drawing.Size(69, 23);
            btnEdit.Text = "编辑";
            btnEdit.Click += btnEdit_Click;
            btnEdit.Name = "btnEdit";
            groupBox2.Controls.Add(btnEdit);
            // 
            // btnSave
            // 
            btnSave.Location = new System.Drawing.Point(240, 112);
            btnSave.Size = new System.Drawing.Size(69, 23);
            btnSave.Text = "保存";
            btnSave.Click += btnSave_Click;
            btnSave.Name = "btnSave";
            groupBox2.Controls.Add(btnSave);
            // 
            // btnDelete
            // 
            btnDelete.Location = new System.Drawing.Point(325, 112);
            btnDelete.Size = new System.Drawing.Size(69, 23);
            btnDelete.Text = "删除";
            btnDelete.Click += btnDelete_Click;
            btnDelete.Name = "btnDelete";
            groupBox2.Controls.Add(btnDelete);
            // 
            // btnPhoto
            // 
            btnPhoto.Location = new System.Drawing.Point(410, 112);
            btnPhoto.Size = new System.Drawing.Size(69, 23);
            btnPhoto.Text = "拍照";
            btnPhoto.Click += btnPhoto_Click;
            btnPhoto.Name = "btnPhoto";
            groupBox2.Controls.Add(btnPhoto);
            // 
            // dgvVisitor
            // 
            dgvVisitor.Dock = System.Windows.Forms.DockStyle.Fill;
            dgvVisitor.MultiSelect = false;
            dgvVisitor.ReadOnly = true;
            dgvVisitor.AllowUserToAddRows = false;
            dgvVisitor.Name = "dgvVisitor";
            // 
            // frmVisitorManagement
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(760, 520);
            Controls.Add(dgvVisitor);
            Controls.Add(groupBox1);
            Controls.Add(groupBox2);
            Name = "frmVisitorManagement";
            Text = "访客管理";
            Load += frmVisitorManagement_Load;
            FormClosed += frmVisitorManagement_FormClosed;
            ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtQueryName;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbCertType;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtCertNo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbReason;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown nudQuantity;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbVisitee;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtMemo;
        private System.Windows.Forms.PictureBox pbPhoto;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnPhoto;
        private System.Windows.Forms.DataGridView dgvVisitor;
    }
}
