namespace VELLENO.Client.UI.Diet
{
    partial class frmDietAnalysis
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.gbQuery = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.btnQuery = new System.Windows.Forms.Button();
            this.dgvAnalysis = new System.Windows.Forms.DataGridView();
            this.colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCalorie = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProtein = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCarbohydrate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colZn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRecommended = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnExcel = new System.Windows.Forms.Button();
            this.gbQuery.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbQuery
            // 
            this.gbQuery.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbQuery.Controls.AddRange(new System.Windows.Forms.Control[] { this.label2, this.dtpStart, this.label3, this.dtpEnd, this.btnQuery });
            this.gbQuery.Location = new System.Drawing.Point(12, 6);
            this.gbQuery.Size = new System.Drawing.Size(1000, 56);
            this.gbQuery.Text = "查询条件";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 25);
            this.label2.Text = "日期";
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpStart.Location = new System.Drawing.Point(48, 21);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(110, 21);
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(164, 25);
            this.label3.Text = "至";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEnd.Location = new System.Drawing.Point(186, 21);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(110, 21);
            this.btnQuery.Location = new System.Drawing.Point(316, 18);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(70, 26);
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // dgvAnalysis
            // 
            this.dgvAnalysis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvAnalysis.AutoGenerateColumns = false;
            this.dgvAnalysis.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colDate, this.colCalorie, this.colProtein, this.colFat, this.colCarbohydrate, this.colCa, this.colFe, this.colZn, this.colVA, this.colVC, this.colRecommended, this.colRate });
            this.dgvAnalysis.Location = new System.Drawing.Point(12, 70);
            this.dgvAnalysis.Name = "dgvAnalysis";
            this.dgvAnalysis.ReadOnly = true;
            this.dgvAnalysis.Size = new System.Drawing.Size(1000, 440);
            this.colDate.DataPropertyName = "Date";
            this.colDate.HeaderText = "日期";
            this.colDate.Width = 90;
            this.colCalorie.DataPropertyName = "Calorie";
            this.colCalorie.HeaderText = "热量(千卡)";
            this.colCalorie.Width = 80;
            this.colCalorie.DefaultCellStyle.Format = "0.0";
            this.colProtein.DataPropertyName = "Protein";
            this.colProtein.HeaderText = "蛋白质(克)";
            this.colProtein.Width = 80;
            this.colProtein.DefaultCellStyle.Format = "0.0";
            this.colFat.DataPropertyName = "Fat";
            this.colFat.HeaderText = "脂肪(克)";
            this.colFat.Width = 70;
            this.colFat.DefaultCellStyle.Format = "0.0";
            this.colCarbohydrate.DataPropertyName = "Carbohydrate";
            this.colCarbohydrate.HeaderText = "碳水化合物(克)";
            this.colCarbohydrate.Width = 100;
            this.colCarbohydrate.DefaultCellStyle.Format = "0.0";
            this.colCa.DataPropertyName = "Ca";
            this.colCa.HeaderText = "钙(毫克)";
            this.colCa.Width = 70;
            this.colCa.DefaultCellStyle.Format = "0.0";
            this.colFe.DataPropertyName = "Fe";
            this.colFe.HeaderText = "铁(毫克)";
            this.colFe.Width = 70;
            this.colFe.DefaultCellStyle.Format = "0.0";
            this.colZn.DataPropertyName = "Zn";
            this.colZn.HeaderText = "锌(毫克)";
            this.colZn.Width = 70;
            this.colZn.DefaultCellStyle.Format = "0.0";
            this.colVA.DataPropertyName = "VA";
            this.colVA.HeaderText = "维生素A(微克)";
            this.colVA.Width = 90;
            this.colVA.DefaultCellStyle.Format = "0.0";
            this.colVC.DataPropertyName = "VC";
            this.colVC.HeaderText = "维生素C(毫克)";
            this.colVC.Width = 90;
            this.colVC.DefaultCellStyle.Format = "0.0";
            this.colRecommended.DataPropertyName = "Recommended";
            this.colRecommended.HeaderText = "推荐热量(千卡)";
            this.colRecommended.Width = 100;
            this.colRate.DataPropertyName = "Rate";
            this.colRate.HeaderText = "热量达标";
            this.colRate.Width = 70;
            // 
            // btnExcel
            // 
            this.btnExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExcel.Location = new System.Drawing.Point(912, 520);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(100, 28);
            this.btnExcel.Text = "导出到Excel";
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // frmDietAnalysis
            // 
            this.ClientSize = new System.Drawing.Size(1024, 560);
            this.Controls.Add(this.gbQuery);
            this.Controls.Add(this.dgvAnalysis);
            this.Controls.Add(this.btnExcel);
            this.Name = "frmDietAnalysis";
            this.Text = "统计报表";
            this.Load += new System.EventHandler(this.frmDietAnalysis_Load);
            this.gbQuery.ResumeLayout(false);
            this.gbQuery.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbQuery;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.DataGridView dgvAnalysis;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCalorie;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProtein;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFat;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCarbohydrate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCa;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFe;
        private System.Windows.Forms.DataGridViewTextBoxColumn colZn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVA;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRecommended;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRate;
        private System.Windows.Forms.Button btnExcel;
    }
}
