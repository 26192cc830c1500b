namespace DALDEFEN.ClientBiz.Attendance
{
    partial class frmWorkCheckStudent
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
            lblClass = new System.Windows.Forms.Label();
            cmbClass = new System.Windows.Forms.ComboBox();
            lblStart = new System.Windows.Forms.Label();
            dtpStart = new System.Windows.Forms.DateTimePicker();
            lblEnd = new System.Windows.Forms.Label();
            dtpEnd = new System.Windows.Forms.DateTimePicker();
            btnQuery = new System.Windows.Forms.Button();
            btnExcel = new System.Windows.Forms.Button();
            dgvStudent = new System.Windows.Forms.DataGridView();
            colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colStudentID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colMaxCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvStudent).BeginInit();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(lblClass);
            groupBox1.Controls.Add(cmbClass);
            groupBox1.Controls.Add(lblStart);
            groupBox1.Controls.Add(dtpStart);
            groupBox1.Controls.Add(lblEnd);
            groupBox1.Controls.Add(dtpEnd);
            groupBox1.Controls.Add(btnQuery);
            groupBox1.Controls.Add(btnExcel);
            groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(800, 60);
            groupBox1.Text = "查询条件";
            // 
            // lblClass, cmbClass
            // 
            lblClass.AutoSize = true;
            lblClass.Location = new System.Drawing.Point(12, 27);
            lblClass.Text = "班级";
            cmbClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbClass.Location = new System.Drawing.Point(50, 23);
            cmbClass.Name = "cmbClass";
            cmbClass.Size = new System.Drawing.Size(110, 20);
            // 
            // lblStart, dtpStart, lblEnd, dtpEnd
            // 
            lblStart.AutoSize = true;
            lblStart.Location = new System.Drawing.Point(175, 27);
            lblStart.Text = "从";
            dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpStart.Location = new System.Drawing.Point(195, 23);
            dtpStart.Name = "dtpStart";
            dtpStart.Size = new System.Drawing.Size(110, 21);
            lblEnd.AutoSize = true;
            lblEnd.Location = new System.Drawing.Point(315, 27);
            lblEnd.Text = "到";
            dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpEnd.Location = new System.Drawing.Point(335, 23);
            dtpEnd.Name = "dtpEnd";
            dtpEnd.Size = new System.Drawing.Size(110, 21);
            // 
            // btnQuery, btnExcel
            // 
            btnQuery.Location = new System.Drawing.Point(465, 22);
            btnQuery.Name = "btnQuery";
            btnQuery.Size = new System.Drawing.Size(75, 23);
            btnQuery.Text = "查询";
            btnQuery.Click += new System.EventHandler(btnQuery_Click);
            btnExcel.Location = new System.Drawing.Point(550, 22);
            btnExcel.Name = "btnExcel";
            btnExcel.Size = new System.Drawing.Size(100, 23);
            btnExcel.Text = "导出到Excel";
            btnExcel.Click += new System.EventHandler(btnExcel_Click);
            // 
            // dgvStudent
            // 
            dgvStudent.AutoGenerateColumns = false;
            dgvStudent.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dgvStudent.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { colName, colStudentID, colCount, colMaxCount, colRate });
            dgvStudent.Dock = System.Windows.Forms.DockStyle.Fill;
            dgvStudent.Name = "dgvStudent";
            dgvStudent.ReadOnly = true;
            colName.DataPropertyName = "name";
            colName.HeaderText = "姓名";
            colStudentID.DataPropertyName = "studentid";
            colStudentID.HeaderText = "学号";
            colCount.DataPropertyName = "count";
            colCount.HeaderText = "出勤天数";
            colMaxCount.DataPropertyName = "maxCount";
            colMaxCount.HeaderText = "应出勤天数";
            colRate.DataPropertyName = "rate";
            colRate.HeaderText = "出勤率";
            // 
            // frmWorkCheckStudent
            // 
            ClientSize = new System.Drawing.Size(800, 500);
            Controls.Add(dgvStudent);
            Controls.Add(groupBox1);
            Name = "frmWorkCheckStudent";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "学生考勤";
            Load += new System.EventHandler(frmWorkCheckStudent_Load);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgvStudent).EndInit();
            ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblClass;
        private System.Windows.Forms.ComboBox cmbClass;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Label lblEnd;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Button btnExcel;
        private System.Windows.Forms.DataGridView dgvStudent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStudentID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMaxCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRate;
    }
}
