namespace VELLENO.Client.UI.Warehousing
{
    partial class frmDataDefinitionWH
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
            this.label1 = new System.Windows.Forms.Label();
            this.cmbWH = new System.Windows.Forms.ComboBox();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tpWH = new System.Windows.Forms.TabPage();
            this.tpGoods = new System.Windows.Forms.TabPage();
            this.tpOrigin = new System.Windows.Forms.TabPage();
            this.dgvWH = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.txtWHName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtWHMemo = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.clbUser = new System.Windows.Forms.CheckedListBox();
            this.btnWHAdd = new System.Windows.Forms.Button();
            this.btnWHEdit = new System.Windows.Forms.Button();
            this.btnWHDelete = new System.Windows.Forms.Button();
            this.gbQuery = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtGoodsName = new System.Windows.Forms.TextBox();
            this.btnQuery = new System.Windows.Forms.Button();
            this.dgvGoods = new System.Windows.Forms.DataGridView();
            this.btnGoodsAdd = new System.Windows.Forms.Button();
            this.btnGoodsEdit = new System.Windows.Forms.Button();
            this.btnGoodsDelete = new System.Windows.Forms.Button();
            this.dgvOrigin = new System.Windows.Forms.DataGridView();
            this.label6 = new System.Windows.Forms.Label();
            this.txtOriginName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtOriginShortName = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtOriginMemo = new System.Windows.Forms.TextBox();
            this.btnOriginAdd = new System.Windows.Forms.Button();
            this.btnOriginEdit = new System.Windows.Forms.Button();
            this.btnOriginDelete = new System.Windows.Forms.Button();
            this.colWHName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWHUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGoodsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGoodsShortName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGoodsUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGoodsMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGoodsMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGoodsPlace = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGoodsMemo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOriginName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOriginShortName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOriginMemo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1, cmbWH
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Text = "仓库";
            this.cmbWH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWH.Location = new System.Drawing.Point(50, 12);
            this.cmbWH.Name = "cmbWH";
            this.cmbWH.Size = new System.Drawing.Size(180, 20);
            this.cmbWH.SelectionChangeCommitted += new System.EventHandler(this.cmbWH_SelectionChangeCommitted);
            // 
            // tabMain
            // 
            this.tabMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabMain.Controls.Add(this.tpWH);
            this.tabMain.Controls.Add(this.tpGoods);
            this.tabMain.Controls.Add(this.tpOrigin);
            this.tabMain.Location = new System.Drawing.Point(12, 42);
            this.tabMain.Name = "tabMain";
            this.tabMain.Size = new System.Drawing.Size(860, 510);
            // 
            // tpWH 仓库
            // 
            this.tpWH.Text = "仓库";
            this.tpWH.Controls.AddRange(new System.Windows.Forms.Control[] { this.dgvWH, this.label2, this.txtWHName, this.label3, this.txtWHMemo, this.label4, this.clbUser, this.btnWHAdd, this.btnWHEdit, this.btnWHDelete });
            this.dgvWH.AutoGenerateColumns = false;
            this.dgvWH.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colWHName, this.colWHUser });
            this.dgvWH.Location = new System.Drawing.Point(6, 6);
            this.dgvWH.Name = "dgvWH";
            this.dgvWH.ReadOnly = true;
            this.dgvWH.Size = new System.Drawing.Size(520, 470);
            this.dgvWH.SelectionChanged += new System.EventHandler(this.dgvWH_SelectionChanged);
            this.colWHName.DataPropertyName = "Name";
            this.colWHName.HeaderText = "仓库名称";
            this.colWHName.Width = 150;
            this.colWHUser.DataPropertyName = "UserName";
            this.colWHUser.HeaderText = "仓库用户";
            this.colWHUser.Width = 340;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(540, 12);
            this.label2.Text = "仓库名称";
            this.txtWHName.Location = new System.Drawing.Point(610, 9);
            this.txtWHName.Name = "txtWHName";
            this.txtWHName.Size = new System.Drawing.Size(230, 21);
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(540, 42);
            this.label3.Text = "备    注";
            this.txtWHMemo.Location = new System.Drawing.Point(610, 39);
            this.txtWHMemo.Name = "txtWHMemo";
            this.txtWHMemo.Size = new System.Drawing.Size(230, 21);
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(540, 72);
            this.label4.Text = "仓库用户";
            this.clbUser.CheckOnClick = true;
            this.clbUser.Location = new System.Drawing.Point(610, 69);
            this.clbUser.Name = "clbUser";
            this.clbUser.Size = new System.Drawing.Size(230, 260);
            this.btnWHAdd.Location = new System.Drawing.Point(610, 345);
            this.btnWHAdd.Name = "btnWHAdd";
            this.btnWHAdd.Size = new System.Drawing.Size(70, 28);
            this.btnWHAdd.Text = "新增";
            this.btnWHAdd.Click += new System.EventHandler(this.btnWHAdd_Click);
            this.btnWHEdit.Location = new System.Drawing.Point(690, 345);
            this.btnWHEdit.Name = "btnWHEdit";
            this.btnWHEdit.Size = new System.Drawing.Size(70, 28);
            this.btnWHEdit.Text = "修改";
            this.btnWHEdit.Click += new System.EventHandler(this.btnWHEdit_Click);
            this.btnWHDelete.Location = new System.Drawing.Point(770, 345);
            this.btnWHDelete.Name = "btnWHDelete";
            this.btnWHDelete.Size = new System.Drawing.Size(70, 28);
            this.btnWHDelete.Text = "删除";
            this.btnWHDelete.Click += new System.EventHandler(this.btnWHDelete_Click);
            // 
            // tpGoods 货物
            // 
            this.tpGoods.Text = "货物";
            this.tpGoods.Controls.AddRange(new System.Windows.Forms.Control[] { this.gbQuery, this.dgvGoods, this.btnGoodsAdd, this.btnGoodsEdit, this.btnGoodsDelete });
            this.gbQuery.Controls.AddRange(new System.Windows.Forms.Control[] { this.label5, this.txtGoodsName, this.btnQuery });
            this.gbQuery.Location = new System.Drawing.Point(6, 6);
            this.gbQuery.Size = new System.Drawing.Size(840, 52);
            this.gbQuery.Text = "查询条件";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 23);
            this.label5.Text = "名称";
            this.txtGoodsName.Location = new System.Drawing.Point(50, 20);
            this.txtGoodsName.Name = "txtGoodsName";
            this.txtGoodsName.Size = new System.Drawing.Size(160, 21);
            this.btnQuery.Location = new System.Drawing.Point(230, 17);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(70, 26);
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            this.dgvGoods.AutoGenerateColumns = false;
            this.dgvGoods.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colGoodsName, this.colGoodsShortName, this.colGoodsUnit, this.colGoodsMin, this.colGoodsMax, this.colGoodsPlace, this.colGoodsMemo });
            this.dgvGoods.Location = new System.Drawing.Point(6, 64);
            this.dgvGoods.Name = "dgvGoods";
            this.dgvGoods.ReadOnly = true;
            this.dgvGoods.Size = new System.Drawing.Size(840, 370);
            this.colGoodsName.DataPropertyName = "Name";
            this.colGoodsName.HeaderText = "名称";
            this.colGoodsShortName.DataPropertyName = "ShortName";
            this.colGoodsShortName.HeaderText = "助记码";
            this.colGoodsUnit.DataPropertyName = "Unit";
            this.colGoodsUnit.HeaderText = "单位";
            this.colGoodsMin.DataPropertyName = "MinWarn";
            this.colGoodsMin.HeaderText = "下限预警";
            this.colGoodsMax.DataPropertyName = "MaxWarn";
            this.colGoodsMax.HeaderText = "上限预警";
            this.colGoodsPlace.DataPropertyName = "StockPlace";
            this.colGoodsPlace.HeaderText = "货物位置";
            this.colGoodsMemo.DataPropertyName = "Memo";
            this.colGoodsMemo.HeaderText = "备注";
            this.colGoodsMemo.Width = 200;
            this.btnGoodsAdd.Location = new System.Drawing.Point(610, 442);
            this.btnGoodsAdd.Name = "btnGoodsAdd";
            this.btnGoodsAdd.Size = new System.Drawing.Size(70, 28);
            this.btnGoodsAdd.Text = "新增";
            this.btnGoodsAdd.Click += new System.EventHandler(this.btnGoodsAdd_Click);
            this.btnGoodsEdit.Location = new System.Drawing.Point(690, 442);
            this.btnGoodsEdit.Name = "btnGoodsEdit";
            this.btnGoodsEdit.Size = new System.Drawing.Size(70, 28);
            this.btnGoodsEdit.Text = "编辑";
            this.btnGoodsEdit.Click += new System.EventHandler(this.btnGoodsEdit_Click);
            this.btnGoodsDelete.Location = new System.Drawing.Point(770, 442);
            this.btnGoodsDelete.Name = "btnGoodsDelete";
            this.btnGoodsDelete.Size = new System.Drawing.Size(70, 28);
            this.btnGoodsDelete.Text = "删除";
            this.btnGoodsDelete.Click += new System.EventHandler(this.btnGoodsDelete_Click);
            // 
            // tpOrigin 产地
            // 
            this.tpOrigin.Text = "产地";
            this.tpOrigin.Controls.AddRange(new System.Windows.Forms.Control[] { this.dgvOrigin, this.label6, this.txtOriginName, this.label7, this.txtOriginShortName, this.label8, this.txtOriginMemo, this.btnOriginAdd, this.btnOriginEdit, this.btnOriginDelete });
            this.dgvOrigin.AutoGenerateColumns = false;
            this.dgvOrigin.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colOriginName, this.colOriginShortName, this.colOriginMemo });
            this.dgvOrigin.Location = new System.Drawing.Point(6, 6);
            this.dgvOrigin.Name = "dgvOrigin";
            this.dgvOrigin.ReadOnly = true;
            this.dgvOrigin.Size = new System.Drawing.Size(520, 470);
            this.dgvOrigin.SelectionChanged += new System.EventHandler(this.dgvOrigin_SelectionChanged);
            this.colOriginName.DataPropertyName = "Name";
            this.colOriginName.HeaderText = "产地名称";
            this.colOriginName.Width = 150;
            this.colOriginShortName.DataPropertyName = "ShortName";
            this.colOriginShortName.HeaderText = "助记码";
            this.colOriginMemo.DataPropertyName = "Memo";
            this.colOriginMemo.HeaderText = "备注";
            this.colOriginMemo.Width = 240;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(540, 12);
            this.label6.Text = "产地名称";
            this.txtOriginName.Location = new System.Drawing.Point(610, 9);
            this.txtOriginName.Name = "txtOriginName";
            this.txtOriginName.Size = new System.Drawing.Size(230, 21);
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(540, 42);
            this.label7.Text = "助 记 码";
            this.txtOriginShortName.Location = new System.Drawing.Point(610, 39);
            this.txtOriginShortName.Name = "txtOriginShortName";
            this.txtOriginShortName.Size = new System.Drawing.Size(230, 21);
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(540, 72);
            this.label8.Text = "备    注";
            this.txtOriginMemo.Location = new System.Drawing.Point(610, 69);
            this.txtOriginMemo.Name = "txtOriginMemo";
            this.txtOriginMemo.Size = new System.Drawing.Size(230, 21);
            this.btnOriginAdd.Location = new System.Drawing.Point(610, 105);
            this.btnOriginAdd.Name = "btnOriginAdd";
            this.btnOriginAdd.Size = new System.Drawing.Size(70, 28);
            this.btnOriginAdd.Text = "新增";
            this.btnOriginAdd.Click += new System.EventHandler(this.btnOriginAdd_Click);
            this.btnOriginEdit.Location = new System.Drawing.Point(690, 105);
            this.btnOriginEdit.Name = "btnOriginEdit";
            this.btnOriginEdit.Size = new System.Drawing.Size(70, 28);
            this.btnOriginEdit.Text = "修改";
            this.btnOriginEdit.Click += new System.EventHandler(this.btnOriginEdit_Click);
            this.btnOriginDelete.Location = new System.Drawing.Point(770, 105);
            this.btnOriginDelete.Name = "btnOriginDelete";
            this.btnOriginDelete.Size = new System.Drawing.Size(70, 28);
            this.btnOriginDelete.Text = "删除";
            this.btnOriginDelete.Click += new System.EventHandler(this.btnOriginDelete_Click);
            // 
            // frmDataDefinitionWH
            // 
            this.ClientSize = new System.Drawing.Size(884, 564);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbWH);
            this.Controls.Add(this.tabMain);
            this.Name = "frmDataDefinitionWH";
            this.Text = "系统字典";
            this.Load += new System.EventHandler(this.frmDataDefinitionWH_Load);
            this.tabMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbWH;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tpWH;
        private System.Windows.Forms.TabPage tpGoods;
        private System.Windows.Forms.TabPage tpOrigin;
        private System.Windows.Forms.DataGridView dgvWH;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtWHName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtWHMemo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckedListBox clbUser;
        private System.Windows.Forms.Button btnWHAdd;
        private System.Windows.Forms.Button btnWHEdit;
        private System.Windows.Forms.Button btnWHDelete;
        private System.Windows.Forms.GroupBox gbQuery;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtGoodsName;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.DataGridView dgvGoods;
        private System.Windows.Forms.Button btnGoodsAdd;
        private System.Windows.Forms.Button btnGoodsEdit;
        private System.Windows.Forms.Button btnGoodsDelete;
        private System.Windows.Forms.DataGridView dgvOrigin;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtOriginName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtOriginShortName;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtOriginMemo;
        private System.Windows.Forms.Button btnOriginAdd;
        private System.Windows.Forms.Button btnOriginEdit;
        private System.Windows.Forms.Button btnOriginDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWHName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWHUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGoodsName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGoodsShortName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGoodsUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGoodsMin;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGoodsMax;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGoodsPlace;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGoodsMemo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOriginName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOriginShortName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOriginMemo;
    }
}
