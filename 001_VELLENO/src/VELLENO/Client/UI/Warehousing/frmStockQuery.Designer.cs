namespace VELLENO.Client.UI.Warehousing
{
    partial class frmStockQuery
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
            this.label4 = new System.Windows.Forms.Label();
            this.txtGoodsName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.btnQuery = new System.Windows.Forms.Button();
            this.dgvStock = new System.Windows.Forms.DataGridView();
            this.colStockType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGoodsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInvoiceType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQTY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOriginI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOriginO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSerialNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCreateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMemo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTotal = new System.Windows.Forms.Label();
            this.btnExcel = new System.Windows.Forms.Button();
            this.gbQuery.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbQuery
            // 
            this.gbQuery.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbQuery.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.cmbWH, this.label4, this.txtGoodsName, this.label2, this.dtpStart, this.label3, this.dtpEnd, this.btnQuery });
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
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(200, 25);
            this.label4.Text = "货物";
            this.txtGoodsName.Location = new System.Drawing.Point(236, 21);
            this.txtGoodsName.Name = "txtGoodsName";
            this.txtGoodsName.Size = new System.Drawing.Size(110, 21);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(360, 25);
            this.label2.Text = "日期";
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpStart.Location = new System.Drawing.Point(396, 21);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(110, 21);
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(510, 25);
            this.label3.Text = "至";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEnd.Location = new System.Drawing.Point(532, 21);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(110, 21);
            this.btnQuery.Location = new System.Drawing.Point(660, 18);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(70, 26);
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // dgvStock
            // 
            this.dgvStock.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvStock.AutoGenerateColumns = false;
            this.dgvStock.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colStockType, this.colGoodsName, this.colInvoiceType, this.colQTY, this.colOriginI, this.colOriginO, this.colSerialNumber, this.colCreateTime, this.colMemo });
            this.dgvStock.Location = new System.Drawing.Point(12, 70);
            this.dgvStock.Name = "dgvStock";
            this.dgvStock.ReadOnly = true;
            this.dgvStock.Size = new System.Drawing.Size(860, 440);
            this.colStockType.DataPropertyName = "StockType";
            this.colStockType.HeaderText = "出入库";
            this.colStockType.Width = 60;
            this.colGoodsName.DataPropertyName = "GoodsName";
            this.colGoodsName.HeaderText = "货物";
            this.colInvoiceType.DataPropertyName = "InvoiceTypeName";
            this.colInvoiceType.HeaderText = "类型";
            this.colQTY.DataPropertyName = "QTYUnit";
            this.colQTY.HeaderText = "数量";
            this.colOriginI.DataPropertyName = "OriginNameI";
            this.colOriginI.HeaderText = "产地";
            this.colOriginO.DataPropertyName = "OriginNameO";
            this.colOriginO.HeaderText = "领用班级";
            this.colSerialNumber.DataPropertyName = "SerialNumber";
            this.colSerialNumber.HeaderText = "流水号";
            this.colCreateTime.DataPropertyName = "CreateTime";
            this.colCreateTime.HeaderText = "日期";
            this.colCreateTime.Width = 140;
            this.colMemo.DataPropertyName = "Memo";
            this.colMemo.HeaderText = "备注";
            // 
            // lblTotal, btnExcel
            // 
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotal.Location = new System.Drawing.Point(12, 518);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(740, 36);
            this.btnExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExcel.Location = new System.Drawing.Point(772, 520);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(100, 28);
            this.btnExcel.Text = "导出到Excel";
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // frmStockQuery
            // 
            this.ClientSize = new System.Drawing.Size(884, 560);
            this.Controls.Add(this.gbQuery);
            this.Controls.Add(this.dgvStock);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.btnExcel);
            this.Name = "frmStockQuery";
            this.Text = "仓储统计报表";
            this.Load += new System.EventHandler(this.frmStockQuery_Load);
            this.gbQuery.ResumeLayout(false);
            this.gbQuery.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox gbQuery;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbWH;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtGoodsName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.DataGridView dgvStock;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStockType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGoodsName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInvoiceType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQTY;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOriginI;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOriginO;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSerialNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCreateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMemo;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Button btnExcel;
    }
}
