namespace DALDEFEN.ClientBiz.Attendance
{
    partial class frmWorkCheckSetManagement2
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
            groupBox2 = new System.Windows.Forms.GroupBox();
            dgvShift = new System.Windows.Forms.DataGridView();
            btnAdd = new System.Windows.Forms.Button();
            btnEdit = new System.Windows.Forms.Button();
            btnDelete = new System.Windows.Forms.Button();
            lblUserType = new System.Windows.Forms.Label();
            cmbUserType = new System.Windows.Forms.ComboBox();
            lblUsers = new System.Windows.Forms.Label();
            lstUsers = new System.Windows.Forms.ListBox();
            btnAddUser = new System.Windows.Forms.Button();
            btnRemoveUser = new System.Windows.Forms.Button();
            lblMembers = new System.Windows.Forms.Label();
            lstMembers = new System.Windows.Forms.ListBox();
            colShiftName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colStartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colEndTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvShift).BeginInit();
            SuspendLayout();
            // 
            // groupBox1: 班次
            // 
            groupBox1.Controls.Add(dgvShift);
            groupBox1.Controls.Add(btnAdd);
            groupBox1.Controls.Add(btnEdit);
            groupBox1.Controls.Add(btnDelete);
            groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(660, 220);
            groupBox1.Text = "班次";
            // 
            // groupBox2: 班次人员
            // 
            groupBox2.Controls.Add(lblUserType);
            groupBox2.Controls.Add(cmbUserType);
            groupBox2.Controls.Add(lblUsers);
            groupBox2.Controls.Add(lstUsers);
            groupBox2.Controls.Add(btnAddUser);
            groupBox2.Controls.Add(btnRemoveUser);
            groupBox2.Controls.Add(lblMembers);
            groupBox2.Controls.Add(lstMembers);
            groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox2.Name = "groupBox2";
            groupBox2.Text = "班次人员";
            // 
            // 按钮和列表
            // 
            btnAdd.Location = new System.Drawing.Point(12, 20);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new System.Drawing.Size(75, 23);
            btnAdd.Text = "新增";
            btnAdd.Click += new System.EventHandler(btnAdd_Click);
            btnEdit.Location = new System.Drawing.Point(95, 20);
            btnEdit.Name = "btnEdit";
            btnEdit.Size = new System.Drawing.Size(75, 23);
            btnEdit.Text = "编辑";
            btnEdit.Click += new System.EventHandler(btnEdit_Click);
            btnDelete.Location = new System.Drawing.Point(178, 20);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new System.Drawing.Size(75, 23);
            btnDelete.Text = "删除";
            btnDelete.Click += new System.EventHandler(btnDelete_Click);
            lblUserType.Location = new System.Drawing.Point(12, 24);
            lblUserType.Name = "lblUserType";
            lblUserType.AutoSize = true;
            lblUserType.Text = "类别";
            cmbUserType.Location = new System.Drawing.Point(50, 20);
            cmbUserType.Name = "cmbUserType";
            cmbUserType.Size = new System.Drawing.Size(90, 20);
            cmbUserType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            lblUsers.Location = new System.Drawing.Point(12, 52);
            lblUsers.Name = "lblUsers";
            lblUsers.AutoSize = true;
            lblUsers.Text = "未加入的人员";
            lstUsers.Location = new System.Drawing.Point(12, 70);
            lstUsers.Name = "lstUsers";
            lstUsers.Size = new System.Drawing.Size(250, 200);
            lstUsers.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            btnAddUser.Location = new System.Drawing.Point(275, 110);
            btnAddUser.Name = "btnAddUser";
            btnAddUser.Size = new System.Drawing.Size(100, 23);
            btnAddUser.Text = "加入班次 >>";
            btnAddUser.Click += new System.EventHandler(btnAddUser_Click);
            btnRemoveUser.Location = new System.Drawing.Point(275, 150);
            btnRemoveUser.Name = "btnRemoveUser";
            btnRemoveUser.Size = new System.Drawing.Size(100, 23);
            btnRemoveUser.Text = "<< 移出班次";
            btnRemoveUser.Click += new System.EventHandler(btnRemoveUser_Click);
            lblMembers.Location = new System.Drawing.Point(388, 52);
            lblMembers.Name = "lblMembers";
            lblMembers.AutoSize = true;
            lblMembers.Text = "班次中的人员";
            lstMembers.Location = new System.Drawing.Point(388, 70);
            lstMembers.Name = "lstMembers";
            lstMembers.Size = new System.Drawing.Size(250, 200);
            lstMembers.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            // 
            // dgvShift
            // 
            dgvShift.AutoGenerateColumns = false;
            dgvShift.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dgvShift.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { colShiftName, colStartTime, colEndTime });
            dgvShift.Location = new System.Drawing.Point(12, 50);
            dgvShift.Name = "dgvShift";
            dgvShift.ReadOnly = true;
            dgvShift.Size = new System.Drawing.Size(636, 160);
            colShiftName.DataPropertyName = "shift_name";
            colShiftName.HeaderText = "班次名称";
            colStartTime.DataPropertyName = "start_time";
            colStartTime.HeaderText = "上班时间";
            colEndTime.DataPropertyName = "end_time";
            colEndTime.HeaderText = "下班时间";
            // 
            // frmWorkCheckSetManagement2
            // 
            ClientSize = new System.Drawing.Size(660, 520);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Name = "frmWorkCheckSetManagement2";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "考勤管理";
            Load += new System.EventHandler(frmWorkCheckSetManagement2_Load);
            groupBox1.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgvShift).EndInit();
            ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridView dgvShift;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label lblUserType;
        private System.Windows.Forms.ComboBox cmbUserType;
        private System.Windows.Forms.Label lblUsers;
        private System.Windows.Forms.ListBox lstUsers;
        private System.Windows.Forms.Button btnAddUser;
        private System.Windows.Forms.Button btnRemoveUser;
        private System.Windows.Forms.Label lblMembers;
        private System.Windows.Forms.ListBox lstMembers;
        private System.Windows.Forms.DataGridViewTextBoxColumn colShiftName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStartTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEndTime;
    }
}
