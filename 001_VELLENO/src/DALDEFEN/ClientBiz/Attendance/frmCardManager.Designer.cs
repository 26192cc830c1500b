namespace DALDEFEN.ClientBiz.Attendance
{
    partial class frmCardManager
    {
        private System.ComponentModel.IContainer components = null;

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
            lblName = new System.Windows.Forms.Label();
            txtName = new System.Windows.Forms.TextBox();
            lblCard = new System.Windows.Forms.Label();
            txtCard = new System.Windows.Forms.TextBox();
            lblClass = new System.Windows.Forms.Label();
            cmbClass = new System.Windows.Forms.ComboBox();
            lblUserType = new System.Windows.Forms.Label();
            cmbUserType = new System.Windows.Forms.ComboBox();
            btnQuery = new System.Windows.Forms.Button();
            lblQty = new System.Windows.Forms.Label();
            lblNewCard = new System.Windows.Forms.Label();
            txtNewCard = new System.Windows.Forms.TextBox();
            btnBind = new System.Windows.Forms.Button();
            btnDelete = new System.Windows.Forms.Button();
            dgvCard = new System.Windows.Forms.DataGridView();
            colCardNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colDisplayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colMobilePhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colIDType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colStudentName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colClassName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvCard).BeginInit();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(lblName);
            groupBox1.Controls.Add(txtName);
            groupBox1.Controls.Add(lblCard);
            groupBox1.Controls.Add(txtCard);
            groupBox1.Controls.Add(lblClass);
            groupBox1.Controls.Add(cmbClass);
            groupBox1.Controls.Add(lblUserType);
            groupBox1.Controls.Add(cmbUserType);
            groupBox1.Controls.Add(btnQuery);
            groupBox1.Controls.Add(lblQty);
            groupBox1.Controls.Add(lblNewCard);
            groupBox1.Controls.Add(txtNewCard);
            groupBox1.Controls.Add(btnBind);
            groupBox1.Controls.Add(btnDelete);
            groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(800, 92);
            groupBox1.Text = "查询条件";
            // 
            // 查询条件和操作
            // 
            lblName.Location = new System.Drawing.Point(12, 27);
            lblName.Name = "lblName";
            lblName.AutoSize = true;
            lblName.Text = "姓名";
            txtName.Location = new System.Drawing.Point(50, 23);
            txtName.Name = "txtName";
            txtName.Size = new System.Drawing.Size(90, 21);
            lblCard.Location = new System.Drawing.Point(150, 27);
            lblCard.Name = "lblCard";
            lblCard.AutoSize = true;
            lblCard.Text = "卡号";
            txtCard.Location = new System.Drawing.Point(188, 23);
            txtCard.Name = "txtCard";
            txtCard.Size = new System.Drawing.Size(90, 21);
            lblClass.Location = new System.Drawing.Point(288, 27);
            lblClass.Name = "lblClass";
            lblClass.AutoSize = true;
            lblClass.Text = "班级";
            cmbClass.Location = new System.Drawing.Point(326, 23);
            cmbClass.Name = "cmbClass";
            cmbClass.Size = new System.Drawing.Size(90, 21);
            cmbClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            lblUserType.Location = new System.Drawing.Point(426, 27);
            lblUserType.Name = "lblUserType";
            lblUserType.AutoSize = true;
            lblUserType.Text = "类别";
            cmbUserType.Location = new System.Drawing.Point(464, 23);
            cmbUserType.Name = "cmbUserType";
            cmbUserType.Size = new System.Drawing.Size(70, 21);
            cmbUserType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            btnQuery.Location = new System.Drawing.Point(550, 22);
            btnQuery.Name = "btnQuery";
            btnQuery.Size = new System.Drawing.Size(75, 23);
            btnQuery.Text = "查询";
            btnQuery.Click += new System.EventHandler(btnQuery_Click);
            lblQty.Location = new System.Drawing.Point(12, 62);
            lblQty.Name = "lblQty";
            lblQty.AutoSize = true;
            lblNewCard.Location = new System.Drawing.Point(288, 62);
            lblNewCard.Name = "lblNewCard";
            lblNewCard.AutoSize = true;
            lblNewCard.Text = "员工新卡号";
            txtNewCard.Location = new System.Drawing.Point(360, 58);
            txtNewCard.Name = "txtNewCard";
            txtNewCard.Size = new System.Drawing.Size(100, 21);
            btnBind.Location = new System.Drawing.Point(470, 57);
            btnBind.Name = "btnBind";
            btnBind.Size = new System.Drawing.Size(80, 23);
            btnBind.Text = "绑卡/换卡";
            btnBind.Click += new System.EventHandler(btnBind_Click);
            btnDelete.Location = new System.Drawing.Point(560, 57);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new System.Drawing.Size(75, 23);
            btnDelete.Text = "删除卡";
            btnDelete.Click += new System.EventHandler(btnDelete_Click);
            // 
            // dgvCard
            // 
            dgvCard.AutoGenerateColumns = false;
            dgvCard.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dgvCard.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { colCardNumber, colDisplayName, colMobilePhone, colIDType, colStudentName, colClassName });
            dgvCard.Dock = System.Windows.Forms.DockStyle.Fill;
            dgvCard.Name = "dgvCard";
            dgvCard.ReadOnly = true;
            colCardNumber.DataPropertyName = "CardNumber";
            colCardNumber.HeaderText = "卡号";
            colDisplayName.DataPropertyName = "DisplayName";
            colDisplayName.HeaderText = "姓名";
            colMobilePhone.DataPropertyName = "MobilePhone";
            colMobilePhone.HeaderText = "手机号";
            colIDType.DataPropertyName = "IDType";
            colIDType.HeaderText = "关系";
            colStudentName.DataPropertyName = "StudentName";
            colStudentName.HeaderText = "幼儿姓名";
            colClassName.DataPropertyName = "ClassName";
            colClassName.HeaderText = "班级/组别";
            // 
            // frmCardManager
            // 
            ClientSize = new System.Drawing.Size(800, 500);
            Controls.Add(dgvCard);
            Controls.Add(groupBox1);
            Name = "frmCardManager";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "卡管理";
            Load += new System.EventHandler(frmCardManager_Load);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgvCard).EndInit();
            ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblCard;
        private System.Windows.Forms.TextBox txtCard;
        private System.Windows.Forms.Label lblClass;
        private System.Windows.Forms.ComboBox cmbClass;
        private System.Windows.Forms.Label lblUserType;
        private System.Windows.Forms.ComboBox cmbUserType;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.Label lblNewCard;
        private System.Windows.Forms.TextBox txtNewCard;
        private System.Windows.Forms.Button btnBind;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.DataGridView dgvCard;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCardNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDisplayName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMobilePhone;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIDType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStudentName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colClassName;
    }
}
