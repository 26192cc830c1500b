namespace VELLENO.Client.UI.Warehousing
{
    partial class frmStockInManagement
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
            this.label1 = new System.Windows.Forms.Label();
            this.cmbWH = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSerialNumber = new System.Windows.Forms.TextBox();
            this.btnQuery = new System.Windows.Forms.Button();
            this.dgvStock = new System.Windows.Forms.DataGridView();
            this.colSerialNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInvoiceType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEmployee = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCreator = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCreateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMemo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblQty = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnView = new System.Windows.Forms.Button();
            this.gbQuery.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbQuery
            // 
            this.gbQuery.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbQuery.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.cmbWH, this.label2, this.dtpStart, this.label3, this.dtpEnd, this.label4, this.txtSerialNumber, this.btnQuery });
            this.gbQuery.Location = new System.Drawing.Point(12, 6);
            this.gbQuery.Size = new System.Drawing.Size(860, 56);
            this.gbQuery.Text = "查询条件";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 25);
            this.label1.Text = "仓库";
            this.cmbWH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWH.Location = new System.Drawing.Point(48, 21);
            this.cmbWH.Name = "cmbWH";
            this.cmbWH.Size = new System.Drawing.Size(140, 20);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(200, 25);
            this.label2.Text = "日期";
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpStart.Location = new System.Drawing.Point(236, 21);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(110, 21);
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(350, 25);
            this.label3.Text = "至";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEnd.Location = new System.Drawing.Point(372, 21);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(110, 21);
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(496, 25);
            this.label4.Text = "流水号";
            this.txtSerialNumber.Location = new System.Drawing.Point(544, 21);
            this.txtSerialNumber.Name = "txtSerialNumber";
            this.txtSerialNumber.Size = new System.Drawing.Size(120, 21);
            this.btnQuery.Location = new System.Drawing.Point(680, 18);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(70, 26);
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // dgvStock
            // 
            this.dgvStock.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvStock.AutoGenerateColumns = false;
            this.dgvStock.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colSerialNumber, this.colInvoiceType, this.colTotal, this.colEmployee, this.colCreator, this.colCreateTime, this.colMemo });
            this.dgvStock.Location = new System.Drawing.Point(12, 70);
            this.dgvStock.Name = "dgvStock";
            this.dgvStock.ReadOnly = true;
            this.dgvStock.Size = new System.Drawing.Size(860, 440);
            this.colSerialNumber.DataPropertyName = "SerialNumber";
            this.colSerialNumber.HeaderText = "流水号";
            this.colInvoiceType.DataPropertyName = "InvoiceTypeName";
            this.colInvoiceType.HeaderText = "类型";
            this.colTotal.DataPropertyName = "TotalSUMValue";
            this.colTotal.HeaderText = "金额";
            this.colEmployee.DataPropertyName = "EmployeeName";
            this.colEmployee.HeaderText = "采购人";
            this.colCreator.DataPropertyName = "Creator";
            this.colCreator.HeaderText = "制单人";
            this.colCreateTime.DataPropertyName = "CreateTime";
            this.colCreateTime.HeaderText = "日期";
            this.colCreateTime.Width = 140;
            this.colMemo.DataPropertyName = "Memo";
            this.colMemo.HeaderText = "备注";
            this.colMemo.Width = 200;
            // 
            // lblQty, btnAdd, btnView
            // 
            this.lblQty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblQty.AutoSize = true;
            this.lblQty.Location = new System.Drawing.Point(12, 526);
            this.lblQty.Name = "lblQty";
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Location = new System.Drawing.Point(722, 520);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(70, 28);
            this.btnAdd.Text = "新增";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnView.Location = new System.Drawing.Point(802, 520);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(70, 28);
            this.btnView.Text = "查看";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // frmStockInManagement
            // 
            this.ClientSize = new System.Drawing.Size(884, 560);
            this.Controls.Add(this.gbQuery);
            this.Controls.Add(this.dgvStock);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnView);
            this.Name = "frmStockInManagement";
            this.Text = "仓储入库";
            this.Load += new System.EventHandler(this.frmStockInManagement_Load);
            this.gbQuery.ResumeLayout(false);
            this.gbQuery.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox gbQuery;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbWH;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSerialNumber;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.DataGridView dgvStock;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSerialNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInvoiceType;
        protected System.Windows.Forms.DataGridViewTextBoxColumn colTotal;
        protected System.Windows.Forms.DataGridViewTextBoxColumn colEmployee;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCreator;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCreateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMemo;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnView;
    }
}
