namespace DALDEFEN.ClientBiz.Attendance
{
    partial class frmReportCenter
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
            lblReport = new System.Windows.Forms.Label();
            cmbReport = new System.Windows.Forms.ComboBox();
            lblClass = new System.Windows.Forms.Label();
            cmbClass = new System.Windows.Forms.ComboBox();
            lblStart = new System.Windows.Forms.Label();
            dtpStart = new System.Windows.Forms.DateTimePicker();
            lblEnd = new System.Windows.Forms.Label();
            dtpEnd = new System.Windows.Forms.DateTimePicker();
            btnQuery = new System.Windows.Forms.Button();
            btnExport = new System.Windows.Forms.Button();
            dgvReport = new System.Windows.Forms.DataGridView();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvReport).BeginInit();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(lblReport);
            groupBox1.Controls.Add(cmbReport);
            groupBox1.Controls.Add(lblClass);
            groupBox1.Controls.Add(cmbClass);
            groupBox1.Controls.Add(lblStart);
            groupBox1.Controls.Add(dtpStart);
            groupBox1.Controls.Add(lblEnd);
            groupBox1.Controls.Add(dtpEnd);
            groupBox1.Controls.Add(btnQuery);
            groupBox1.Controls.Add(btnExport);
            groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(900, 60);
            groupBox1.Text = "查询条件";
            // 
            // lblReport, cmbReport, lblClass, cmbClass
            // 
            lblReport.AutoSize = true;
            lblReport.Location = new System.Drawing.Point(12, 27);
            lblReport.Text = "报表";
            cmbReport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbReport.Location = new System.Drawing.Point(50, 23);
            cmbReport.Name = "cmbReport";
            cmbReport.Size = new System.Drawing.Size(160, 20);
            cmbReport.SelectedIndexChanged += new System.EventHandler(cmbReport_SelectedIndexChanged);
            lblClass.AutoSize = true;
            lblClass.Location = new System.Drawing.Point(222, 27);
            lblClass.Text = "班级";
            cmbClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbClass.Location = new System.Drawing.Point(260, 23);
            cmbClass.Name = "cmbClass";
            cmbClass.Size = new System.Drawing.Size(100, 20);
            // 
            // lblStart, dtpStart, lblEnd, dtpEnd
            // 
            lblStart.AutoSize = true;
            lblStart.Location = new System.Drawing.Point(372, 27);
            lblStart.Text = "从";
            dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpStart.Location = new System.Drawing.Point(392, 23);
            dtpStart.Name = "dtpStart";
            dtpStart.Size = new System.Drawing.Size(110, 21);
            lblEnd.AutoSize = true;
            lblEnd.Location = new System.Drawing.Point(510, 27);
            lblEnd.Text = "到";
            dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpEnd.Location = new System.Drawing.Point(530, 23);
            dtpEnd.Name = "dtpEnd";
            dtpEnd.Size = new System.Drawing.Size(110, 21);
            // 
            // btnQuery, btnExport
            // 
            btnQuery.Location = new System.Drawing.Point(660, 22);
            btnQuery.Name = "btnQuery";
            btnQuery.Size = new System.Drawing.Size(75, 23);
            btnQuery.Text = "查询";
            btnQuery.Click += new System.EventHandler(btnQuery_Click);
            btnExport.Location = new System.Drawing.Point(745, 22);
            btnExport.Name = "btnExport";
            btnExport.Size = new System.Drawing.Size(75, 23);
            btnExport.Text = "导出";
            btnExport.Click += new System.EventHandler(btnExport_Click);
            // 
            // dgvReport
            // 
            dgvReport.Dock = System.Windows.Forms.DockStyle.Fill;
            dgvReport.Name = "dgvReport";
            dgvReport.ReadOnly = true;
            // 
            // frmReportCenter
            // 
            ClientSize = new System.Drawing.Size(900, 500);
            Controls.Add(dgvReport);
            Controls.Add(groupBox1);
            Name = "frmReportCenter";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "报表中心";
            Load += new System.EventHandler(frmReportCenter_Load);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgvReport).EndInit();
            ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblReport;
        private System.Windows.Forms.ComboBox cmbReport;
        private System.Windows.Forms.Label lblClass;
        private System.Windows.Forms.ComboBox cmbClass;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Label lblEnd;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.DataGridView dgvReport;
    }
}
