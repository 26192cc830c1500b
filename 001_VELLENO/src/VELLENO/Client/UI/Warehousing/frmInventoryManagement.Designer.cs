namespace VELLENO.Client.UI.Warehousing
{
    partial class frmInventoryManagement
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
            this.txtGoodsName = new System.Windows.Forms.TextBox();
            this.btnQuery = new System.Windows.Forms.Button();
            this.dgvInventory = new System.Windows.Forms.DataGridView();
            this.colGoodsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQTY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMinWarn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMaxWarn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEditTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbQuery.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbQuery
            // 
            this.gbQuery.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbQuery.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.cmbWH, this.label2, this.txtGoodsName, this.btnQuery });
            this.gbQuery.Location = new System.Drawing.Point(12, 6);
            this.gbQuery.Size = new System.Drawing.Size(760, 56);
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
            this.label2.Text = "货物";
            this.txtGoodsName.Location = new System.Drawing.Point(236, 21);
            this.txtGoodsName.Name = "txtGoodsName";
            this.txtGoodsName.Size = new System.Drawing.Size(140, 21);
            this.btnQuery.Location = new System.Drawing.Point(396, 18);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(70, 26);
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // dgvInventory
            // 
            this.dgvInventory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvInventory.AutoGenerateColumns = false;
            this.dgvInventory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colGoodsName, this.colQTY, this.colUnit, this.colMinWarn, this.colMaxWarn, this.colEditTime });
            this.dgvInventory.Location = new System.Drawing.Point(12, 70);
            this.dgvInventory.Name = "dgvInventory";
            this.dgvInventory.ReadOnly = true;
            this.dgvInventory.Size = new System.Drawing.Size(760, 470);
            this.colGoodsName.DataPropertyName = "GoodsName";
            this.colGoodsName.HeaderText = "货物";
            this.colGoodsName.Width = 160;
            this.colQTY.DataPropertyName = "QTY";
            this.colQTY.HeaderText = "库存";
            this.colUnit.DataPropertyName = "Unit";
            this.colUnit.HeaderText = "单位";
            this.colMinWarn.DataPropertyName = "MinWarn";
            this.colMinWarn.HeaderText = "下限预警";
            this.colMaxWarn.DataPropertyName = "MaxWarn";
            this.colMaxWarn.HeaderText = "上限预警";
            this.colEditTime.DataPropertyName = "EditTime";
            this.colEditTime.HeaderText = "更新时间";
            this.colEditTime.Width = 140;
            // 
            // frmInventoryManagement
            // 
            this.ClientSize = new System.Drawing.Size(784, 552);
            this.Controls.Add(this.gbQuery);
            this.Controls.Add(this.dgvInventory);
            this.Name = "frmInventoryManagement";
            this.Text = "仓储查询";
            this.Load += new System.EventHandler(this.frmInventoryManagement_Load);
            this.gbQuery.ResumeLayout(false);
            this.gbQuery.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbQuery;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbWH;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtGoodsName;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.DataGridView dgvInventory;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGoodsName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQTY;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMinWarn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMaxWarn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEditTime;
    }
}
