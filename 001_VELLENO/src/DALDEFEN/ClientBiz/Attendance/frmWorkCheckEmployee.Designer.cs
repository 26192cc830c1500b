namespace DALDEFEN.ClientBiz.Attendance
{
    partial class frmWorkCheckEmployee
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
            lblGroup = new System.Windows.Forms.Label();
            cmbGroup = new System.Windows.Forms.ComboBox();
            lblStart = new System.Windows.Forms.Label();
            dtpStart = new System.Windows.Forms.DateTimePicker();
            lblEnd = new System.Windows.Forms.Label();
            dtpEnd = new System.Windows.Forms.DateTimePicker();
            btnQuery = new System.Windows.Forms.Button();
            btnExcel = new System.Windows.Forms.Button();
            dgvEmployee = new System.Windows.Forms.DataGridView();
            colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colMaxCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colFully = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colArriveLate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colLeaveEarly = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colNoRecordMorning = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colNoRecordAfternoon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colNoAttendence = new System.Windows.Forms.DataGridViewTextBoxColumn();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvEmployee).BeginInit();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(lblGroup);
            groupBox1.Controls.Add(cmbGroup);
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
            // lblGroup, cmbGroup
            // 
            lblGroup.AutoSize = true;
            lblGroup.Location = new System.Drawing.Point(12, 27);
            lblGroup.Text = "组别";
            cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbGroup.Location = new System.Drawing.Point(50, 23);
            cmbGroup.Name = "cmbGroup";
            cmbGroup.Size = new System.Drawing.Size(110, 20);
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
            // dgvEmployee
            // 
            dgvEmployee.AutoGenerateColumns = false;
            dgvEmployee.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dgvEmployee.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { colName, colMaxCount, colFully, colArriveLate, colLeaveEarly, colNoRecordMorning, colNoRecordAfternoon, colNoAttendence });
            dgvEmployee.Dock = System.Windows.Forms.DockStyle.Fill;
            dgvEmployee.Name = "dgvEmployee";
            dgvEmployee.ReadOnly = true;
            colName.DataPropertyName = "name";
            colName.HeaderText = "姓名";
            colMaxCount.DataPropertyName = "maxCount";
            colMaxCount.HeaderText = "应出勤天数";
            colFully.DataPropertyName = "Fully";
            colFully.HeaderText = "全勤";
            colArriveLate.DataPropertyName = "ArriveLate";
            colArriveLate.HeaderText = "迟到";
            colLeaveEarly.DataPropertyName = "LeaveEarly";
            colLeaveEarly.HeaderText = "早退";
            colNoRecordMorning.DataPropertyName = "NoRecordMorning";
            colNoRecordMorning.HeaderText = "上午未打卡";
            colNoRecordAfternoon.DataPropertyName = "NoRecordAfternoon";
            colNoRecordAfternoon.HeaderText = "下午未打卡";
            colNoAttendence.DataPropertyName = "NoAttendence";
            colNoAttendence.HeaderText = "缺勤";
            // 
            // frmWorkCheckEmployee
            // 
            ClientSize = new System.Drawing.Size(800, 500);
            Controls.Add(dgvEmployee);
            Controls.Add(groupBox1);
            Name = "frmWorkCheckEmployee";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "员工考勤";
            Load += new System.EventHandler(frmWorkCheckEmployee_Load);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgvEmployee).EndInit();
            ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.ComboBox cmbGroup;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Label lblEnd;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Button btnExcel;
        private System.Windows.Forms.DataGridView dgvEmployee;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMaxCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFully;
        private System.Windows.Forms.DataGridViewTextBoxColumn colArriveLate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLeaveEarly;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNoRecordMorning;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNoRecordAfternoon;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNoAttendence;
    }
}
