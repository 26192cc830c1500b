namespace VELLENO.Client.UI.Warehousing
{
    partial class frmStockInDetail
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnSave = new System.Windows.Forms.Button();
            this.dgvStock = new System.Windows.Forms.DataGridView();
            this.lblSerialNumber = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblQty = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnPrint = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbInvoiceType = new System.Windows.Forms.ComboBox();
            this.mnuItem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuItem_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbWH1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbEmployee = new System.Windows.Forms.ComboBox();
            this.GoodsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GoodsOrigin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GoodsValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GoodsQTY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GoodsUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GoodsSUMValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GoodsMemo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GoodsSysNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OriginSysNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStock)).BeginInit();
            this.mnuItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(277, 455);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 35;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // dgvStock
            // 
            this.dgvStock.AllowUserToDeleteRows = false;
            this.dgvStock.AllowUserToResizeColumns = false;
            this.dgvStock.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.dgvStock.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvStock.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvStock.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GoodsName,
            this.GoodsOrigin,
            this.GoodsValue,
            this.GoodsQTY,
            this.GoodsUnit,
            this.GoodsSUMValue,
            this.GoodsMemo,
            this.GoodsSysNO,
            this.OriginSysNO});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvStock.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvStock.Location = new System.Drawing.Point(12, 37);
            this.dgvStock.MultiSelect = false;
            this.dgvStock.Name = "dgvStock";
            this.dgvStock.RowHeadersVisible = false;
            this.dgvStock.RowTemplate.Height = 23;
            this.dgvStock.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvStock.Size = new System.Drawing.Size(740, 375);
            this.dgvStock.TabIndex = 34;
            this.dgvStock.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvStock_CellMouseDown);
            this.dgvStock.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvStock_CellEndEdit);
            this.dgvStock.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvStock_CellEnter);
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.AutoSize = true;
            this.lblSerialNumber.Location = new System.Drawing.Point(86, 427);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.Size = new System.Drawing.Size(11, 12);
            this.lblSerialNumber.TabIndex = 39;
            this.lblSerialNumber.Text = "-";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(27, 427);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 38;
            this.label5.Text = "流水号：";
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.Location = new System.Drawing.Point(697, 427);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(47, 12);
            this.lblQty.TabIndex = 37;
            this.lblQty.Text = "￥ 0.00";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(638, 427);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 36;
            this.label7.Text = "总价共：";
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(412, 455);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 40;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 42;
            this.label3.Text = "入库单类型";
            // 
            // cmbInvoiceType
            // 
            this.cmbInvoiceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInvoiceType.FormattingEnabled = true;
            this.cmbInvoiceType.Location = new System.Drawing.Point(86, 11);
            this.cmbInvoiceType.Name = "cmbInvoiceType";
            this.cmbInvoiceType.Size = new System.Drawing.Size(139, 20);
            this.cmbInvoiceType.TabIndex = 41;
            // 
            // mnuItem
            // 
            this.mnuItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItem_Delete});
            this.mnuItem.Name = "mnuItem";
            this.mnuItem.Size = new System.Drawing.Size(113, 26);
            // 
            // mnuItem_Delete
            // 
            this.mnuItem_Delete.Name = "mnuItem_Delete";
            this.mnuItem_Delete.Size = new System.Drawing.Size(112, 22);
            this.mnuItem_Delete.Text = "删除行";
            this.mnuItem_Delete.Click += new System.EventHandler(this.mnuItem_Delete_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(242, 15);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 44;
            this.label8.Text = "仓库";
            // 
            // cmbWH1
            // 
            this.cmbWH1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWH1.FormattingEnabled = true;
            this.cmbWH1.Location = new System.Drawing.Point(277, 11);
            this.cmbWH1.Name = "cmbWH1";
            this.cmbWH1.Size = new System.Drawing.Size(139, 20);
            this.cmbWH1.TabIndex = 43;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(441, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 46;
            this.label1.Text = "采购人";
            // 
            // cmbEmployee
            // 
            this.cmbEmployee.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEmployee.FormattingEnabled = true;
            this.cmbEmployee.Location = new System.Drawing.Point(488, 11);
            this.cmbEmployee.Name = "cmbEmployee";
            this.cmbEmployee.Size = new System.Drawing.Size(139, 20);
            this.cmbEmployee.TabIndex = 45;
            // 
            // GoodsName
            // 
            this.GoodsName.DataPropertyName = "Name";
            this.GoodsName.HeaderText = "货物信息";
            this.GoodsName.Name = "GoodsName";
            this.GoodsName.Width = 150;
            // 
            // GoodsOrigin
            // 
            this.GoodsOrigin.DataPropertyName = "Origin";
            this.GoodsOrigin.HeaderText = "货物来源";
            this.GoodsOrigin.Name = "GoodsOrigin";
            this.GoodsOrigin.Width = 150;
            // 
            // GoodsValue
            // 
            this.GoodsValue.HeaderText = "单价";
            this.GoodsValue.Name = "GoodsValue";
            // 
            // GoodsQTY
            // 
            this.GoodsQTY.DataPropertyName = "GoodsQTY";
            this.GoodsQTY.HeaderText = "数量";
            this.GoodsQTY.Name = "GoodsQTY";
            this.GoodsQTY.Width = 70;
            // 
            // GoodsUnit
            // 
            this.GoodsUnit.HeaderText = "单位";
            this.GoodsUnit.Name = "GoodsUnit";
            this.GoodsUnit.ReadOnly = true;
            this.GoodsUnit.Width = 60;
            // 
            // GoodsSUMValue
            // 
            this.GoodsSUMValue.HeaderText = "总价";
            this.GoodsSUMValue.Name = "GoodsSUMValue";
            this.GoodsSUMValue.ReadOnly = true;
            // 
            // GoodsMemo
            // 
            this.GoodsMemo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.GoodsMemo.DataPropertyName = "Memo";
            this.GoodsMemo.HeaderText = "备注";
            this.GoodsMemo.Name = "GoodsMemo";
            // 
            // GoodsSysNO
            // 
            this.GoodsSysNO.HeaderText = "GoodsSysNO";
            this.GoodsSysNO.Name = "GoodsSysNO";
            this.GoodsSysNO.ReadOnly = true;
            this.GoodsSysNO.Visible = false;
            // 
            // OriginSysNO
            // 
            this.OriginSysNO.HeaderText = "OriginSysNO";
            this.OriginSysNO.Name = "OriginSysNO";
            this.OriginSysNO.ReadOnly = true;
            this.OriginSysNO.Visible = false;
            // 
            // frmStockInDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(764, 490);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbEmployee);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cmbWH1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbInvoiceType);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.lblSerialNumber);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dgvStock);
            this.Name = "frmStockInDetail";
            this.Text = "入库单明细";
            this.Load += new System.EventHandler(this.frmStockInDetail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvStock)).EndInit();
            this.mnuItem.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnSave;
        public System.Windows.Forms.DataGridView dgvStock;
        private System.Windows.Forms.Label lblSerialNumber;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbInvoiceType;
        private System.Windows.Forms.ContextMenuStrip mnuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_Delete;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbWH1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbEmployee;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodsName;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodsOrigin;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodsValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodsQTY;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodsUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodsSUMValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodsMemo;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodsSysNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn OriginSysNO;
    }
}
