namespace DALDEFEN.ClientBiz.FrontDesk
{
    partial class frmNotification : VELLENO.Common.CommonForm.BaseForm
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
            txtQueryTitle = new System.Windows.Forms.TextBox();
            btnQuery = new System.Windows.Forms.Button();
            groupBox2 = new System.Windows.Forms.GroupBox();
            label2 = new System.Windows.Forms.Label();
            cmbClass = new System.Windows.Forms.ComboBox();
            label3 = new System.Windows.Forms.Label();
            txtTitle = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            txtContent = new System.Windows.Forms.TextBox();
            btnNew = new System.Windows.Forms.Button();
            btnEdit = new System.Windows.Forms.Button();
            btnSave = new System.Windows.Forms.Button();
            btnDelete = new System.Windows.Forms.Button();
            dgvFeedback = new System.Windows.Forms.DataGridView();
            btnDeleteFeedback = new System.Windows.Forms.Button();
            dgvNotification = new System.Windows.Forms.DataGridView();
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
            label1.Text = "标题";
            label1.Name = "label1";
            groupBox1.Controls.Add(label1);
            // 
            // txtQueryTitle
            // 
            txtQueryTitle.Location = new System.Drawing.Point(50, 22);
            txtQueryTitle.Size = new System.Drawing.Size(160, 21);
            txtQueryTitle.Name = "txtQueryTitle";
            groupBox1.Controls.Add(txtQueryTitle);
            // 
            // btnQuery
            // 
            btnQuery.Location = new System.Drawing.Point(225, 21);
            btnQuery.Size = new System.Drawing.Size(69, 23);
            btnQuery.Text = "查询";
            btnQuery.Click += btnQuery_Click;
            btnQuery.Name = "btnQuery";
            groupBox1.Controls.Add(btnQuery);
            // 
            // groupBox2
            // 
            groupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            groupBox2.Size = new System.Drawing.Size(760, 170);
            groupBox2.Text = "通知";
            groupBox2.Name = "groupBox2";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(12, 26);
            label2.Text = "班级";
            label2.Name = "label2";
            groupBox2.Controls.Add(label2);
            // 
            // cmbClass
            // 
            cmbClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbClass.Location = new System.Drawing.Point(50, 22);
            cmbClass.Size = new System.Drawing.Size(120, 20);
            cmbClass.Name = "cmbClass";
            groupBox2.Controls.Add(cmbClass);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(185, 26);
            label3.Text = "标题";
            label3.Name = "label3";
            groupBox2.Controls.Add(label3);
            // 
            // txtTitle
            // 
            txtTitle.Location = new System.Drawing.Point(220, 22);
            txtTitle.Size = new System.Drawing.Size(260, 21);
            txtTitle.Name = "txtTitle";
            groupBox2.Controls.Add(txtTitle);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(12, 56);
            label4.Text = "内容";
            label4.Name = "label4";
            groupBox2.Controls.Add(label4);
            // 
            // txtContent
            // 
            txtContent.Multiline = true;
            txtContent.Location = new System.Drawing.Point(50, 52);
            txtContent.Size = new System.Drawing.Size(430, 75);
            txtContent.Name = "txtContent";
            groupBox2.Controls.Add(txtContent);
            // 
            // btnNew
            // 
            btnNew.Location = new System.Drawing.Point(50, 136);
            btnNew.Size = new System.Drawing.Size(69, 23);
            btnNew.Text = "新增";
            btnNew.Click += btnNew_Click;
            btnNew.Name = "btnNew";
            groupBox2.Controls.Add(btnNew);
            // 
            // btnEdit
            // 
            btnEdit.Location = new System.Drawing.Point(135, 136);
            btnEdit.Size = new System.Drawing.Size(69, 23);
            btnEdit.Text = "编辑";
            btnEdit.Click += btnEdit_Click;
            btnEdit.Name = "btnEdit";
            groupBox2.Controls.Add(btnEdit);
            // 
            // btnSave
            // 
            btnSave.Location = new System.Drawing.Point(220, 136);
            btnSave.Size = new System.Drawing.Size(69, 23);
            btnSave.Text = "保存";
            btnSave.Click += btnSave_Click;
            btnSave.Name = "btnSave";
            groupBox2.Controls.Add(btnSave);
            // 
            // btnDelete
            // 
            btnDelete.Location = new System.Drawing.Point(305, 136);
            btnDelete.Size = new System.Drawing.Size(69, 23);
            btnDelete.Text = "删除";
            btnDelete.Click += btnDelete_Click;
            btnDelete.Name = "btnDelete";
            groupBox2.Controls.Add(btnDelete);
            // 
            // dgvFeedback
            // 
            dgvFeedback.Location = new System.Drawing.Point(500, 18);
            dgvFeedback.Size = new System.Drawing.Size(250, 115);
            dgvFeedback.MultiSelect = false;
            dgvFeedback.ReadOnly = true;
            dgvFeedback.Name = "dgvFeedback";
            groupBox2.Controls.Add(dgvFeedback);
            // 
            // btnDeleteFeedback
            // 
            btnDeleteFeedback.Location = new System.Drawing.Point(500, 136);
            btnDeleteFeedback.Size = new System.Drawing.Size(80, 23);
            btnDeleteFeedback.Text = "删除回复";
            btnDeleteFeedback.Click += btnDeleteFeedback_Click;
            btnDeleteFeedback.Name = "btnDeleteFeedback";
            groupBox2.Controls.Add(btnDeleteFeedback);
            // 
            // dgvNotification
            // 
            dgvNotification.Dock = System.Windows.Forms.DockStyle.Fill;
            dgvNotification.MultiSelect = false;
            dgvNotification.ReadOnly = true;
            dgvNotification.SelectionChanged += dgvNotification_SelectionChanged;
            dgvNotification.Name = "dgvNotification";
            // 
            // frmNotification
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(760, 520);
            Controls.Add(dgvNotification);
            Controls.Add(groupBox1);
            Controls.Add(groupBox2);
            Name = "frmNotification";
            Text = "园办通知";
            Load += frmNotification_Load;
            ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtQueryTitle;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbClass;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtContent;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.DataGridView dgvFeedback;
        private System.Windows.Forms.Button btnDeleteFeedback;
        private System.Windows.Forms.DataGridView dgvNotification;
    }
}
