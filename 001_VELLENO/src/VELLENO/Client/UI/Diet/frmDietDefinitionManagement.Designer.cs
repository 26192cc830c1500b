namespace VELLENO.Client.UI.Diet
{
    partial class frmDietDefinitionManagement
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
            this.tvGrade = new System.Windows.Forms.TreeView();
            this.gbNutrition = new System.Windows.Forms.GroupBox();
            this.dgvNutrition = new System.Windows.Forms.DataGridView();
            this.colNName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNAliasName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNCalorie = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNProtein = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNFat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNCarbohydrate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNCa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNFe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNZn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNVA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNVC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAddNutrition = new System.Windows.Forms.Button();
            this.btnSaveNutrition = new System.Windows.Forms.Button();
            this.btnDeleteNutrition = new System.Windows.Forms.Button();
            this.gbMenu = new System.Windows.Forms.GroupBox();
            this.dgvMenu = new System.Windows.Forms.DataGridView();
            this.colMName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMStep = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMProperty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMTips = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvItem = new System.Windows.Forms.DataGridView();
            this.colIName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbNutrition = new System.Windows.Forms.ComboBox();
            this.txtItemWeight = new System.Windows.Forms.TextBox();
            this.btnAddItem = new System.Windows.Forms.Button();
            this.btnDeleteItem = new System.Windows.Forms.Button();
            this.lblMenuNutrition = new System.Windows.Forms.Label();
            this.btnAddMenu = new System.Windows.Forms.Button();
            this.btnSaveMenu = new System.Windows.Forms.Button();
            this.btnDeleteMenu = new System.Windows.Forms.Button();
            this.gbNutrition.SuspendLayout();
            this.gbMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvGrade
            // 
            this.tvGrade.HideSelection = false;
            this.tvGrade.Location = new System.Drawing.Point(12, 12);
            this.tvGrade.Name = "tvGrade";
            this.tvGrade.Size = new System.Drawing.Size(180, 600);
            this.tvGrade.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvGrade_AfterSelect);
            // 
            // gbNutrition 食材
            // 
            this.gbNutrition.Controls.AddRange(new System.Windows.Forms.Control[] { this.dgvNutrition, this.btnAddNutrition, this.btnSaveNutrition, this.btnDeleteNutrition });
            this.gbNutrition.Location = new System.Drawing.Point(200, 6);
            this.gbNutrition.Size = new System.Drawing.Size(800, 270);
            this.gbNutrition.Text = "食材";
            this.dgvNutrition.AllowUserToAddRows = false;
            this.dgvNutrition.AutoGenerateColumns = false;
            this.dgvNutrition.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colNName, this.colNAliasName, this.colNWeight, this.colNCalorie, this.colNProtein, this.colNFat, this.colNCarbohydrate, this.colNCa, this.colNFe, this.colNZn, this.colNVA, this.colNVC });
            this.dgvNutrition.Location = new System.Drawing.Point(8, 20);
            this.dgvNutrition.Name = "dgvNutrition";
            this.dgvNutrition.Size = new System.Drawing.Size(784, 205);
            this.colNName.DataPropertyName = "Name";
            this.colNName.HeaderText = "名称";
            this.colNName.Width = 90;
            this.colNAliasName.DataPropertyName = "AliasName";
            this.colNAliasName.HeaderText = "别名";
            this.colNAliasName.Width = 70;
            this.colNWeight.DataPropertyName = "Weight";
            this.colNWeight.HeaderText = "基准重量(克)";
            this.colNWeight.Width = 80;
            this.colNCalorie.DataPropertyName = "Calorie";
            this.colNCalorie.HeaderText = "热量(千卡)";
            this.colNCalorie.Width = 70;
            this.colNProtein.DataPropertyName = "Protein";
            this.colNProtein.HeaderText = "蛋白质(克)";
            this.colNProtein.Width = 70;
            this.colNFat.DataPropertyName = "Fat";
            this.colNFat.HeaderText = "脂肪(克)";
            this.colNFat.Width = 60;
            this.colNCarbohydrate.DataPropertyName = "Carbohydrate";
            this.colNCarbohydrate.HeaderText = "碳水化合物(克)";
            this.colNCarbohydrate.Width = 90;
            this.colNCa.DataPropertyName = "Ca";
            this.colNCa.HeaderText = "钙(毫克)";
            this.colNCa.Width = 60;
            this.colNFe.DataPropertyName = "Fe";
            this.colNFe.HeaderText = "铁(毫克)";
            this.colNFe.Width = 60;
            this.colNZn.DataPropertyName = "Zn";
            this.colNZn.HeaderText = "锌(毫克)";
            this.colNZn.Width = 60;
            this.colNVA.DataPropertyName = "VA";
            this.colNVA.HeaderText = "维生素A(微克)";
            this.colNVA.Width = 80;
            this.colNVC.DataPropertyName = "VC";
            this.colNVC.HeaderText = "维生素C(毫克)";
            this.colNVC.Width = 80;
            this.btnAddNutrition.Location = new System.Drawing.Point(530, 234);
            this.btnAddNutrition.Name = "btnAddNutrition";
            this.btnAddNutrition.Size = new System.Drawing.Size(80, 26);
            this.btnAddNutrition.Text = "新增食材";
            this.btnAddNutrition.Click += new System.EventHandler(this.btnAddNutrition_Click);
            this.btnSaveNutrition.Location = new System.Drawing.Point(620, 234);
            this.btnSaveNutrition.Name = "btnSaveNutrition";
            this.btnSaveNutrition.Size = new System.Drawing.Size(80, 26);
            this.btnSaveNutrition.Text = "保存食材";
            this.btnSaveNutrition.Click += new System.EventHandler(this.btnSaveNutrition_Click);
            this.btnDeleteNutrition.Location = new System.Drawing.Point(710, 234);
            this.btnDeleteNutrition.Name = "btnDeleteNutrition";
            this.btnDeleteNutrition.Size = new System.Drawing.Size(80, 26);
            this.btnDeleteNutrition.Text = "删除食材";
            this.btnDeleteNutrition.Click += new System.EventHandler(this.btnDeleteNutrition_Click);
            // 
            // gbMenu 菜谱
            // 
            this.gbMenu.Controls.AddRange(new System.Windows.Forms.Control[] { this.dgvMenu, this.dgvItem, this.cmbNutrition, this.txtItemWeight, this.btnAddItem, this.btnDeleteItem, this.lblMenuNutrition, this.btnAddMenu, this.btnSaveMenu, this.btnDeleteMenu });
            this.gbMenu.Location = new System.Drawing.Point(200, 282);
            this.gbMenu.Size = new System.Drawing.Size(800, 330);
            this.gbMenu.Text = "菜谱";
            this.dgvMenu.AllowUserToAddRows = false;
            this.dgvMenu.AutoGenerateColumns = false;
            this.dgvMenu.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colMName, this.colMWeight, this.colMStep, this.colMProperty, this.colMTips });
            this.dgvMenu.Location = new System.Drawing.Point(8, 20);
            this.dgvMenu.MultiSelect = false;
            this.dgvMenu.Name = "dgvMenu";
            this.dgvMenu.Size = new System.Drawing.Size(440, 260);
            this.dgvMenu.SelectionChanged += new System.EventHandler(this.dgvMenu_SelectionChanged);
            this.colMName.DataPropertyName = "Name";
            this.colMName.HeaderText = "菜名";
            this.colMName.Width = 100;
            this.colMWeight.DataPropertyName = "Weight";
            this.colMWeight.HeaderText = "重量(克)";
            this.colMWeight.Width = 60;
            this.colMStep.DataPropertyName = "Step";
            this.colMStep.HeaderText = "做法";
            this.colMStep.Width = 100;
            this.colMProperty.DataPropertyName = "Property";
            this.colMProperty.HeaderText = "特点";
            this.colMProperty.Width = 70;
            this.colMTips.DataPropertyName = "Tips";
            this.colMTips.HeaderText = "提示";
            this.colMTips.Width = 80;
            this.dgvItem.AllowUserToAddRows = false;
            this.dgvItem.AutoGenerateColumns = false;
            this.dgvItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colIName, this.colIWeight });
            this.dgvItem.Location = new System.Drawing.Point(456, 20);
            this.dgvItem.Name = "dgvItem";
            this.dgvItem.Size = new System.Drawing.Size(336, 200);
            this.colIName.DataPropertyName = "Name";
            this.colIName.HeaderText = "食材";
            this.colIName.Width = 150;
            this.colIName.ReadOnly = true;
            this.colIWeight.DataPropertyName = "Weight";
            this.colIWeight.HeaderText = "重量(克)";
            this.colIWeight.Width = 80;
            this.cmbNutrition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNutrition.Location = new System.Drawing.Point(456, 230);
            this.cmbNutrition.Name = "cmbNutrition";
            this.cmbNutrition.Size = new System.Drawing.Size(150, 20);
            this.txtItemWeight.Location = new System.Drawing.Point(612, 230);
            this.txtItemWeight.Name = "txtItemWeight";
            this.txtItemWeight.Size = new System.Drawing.Size(56, 21);
            this.btnAddItem.Location = new System.Drawing.Point(676, 228);
            this.btnAddItem.Name = "btnAddItem";
            this.btnAddItem.Size = new System.Drawing.Size(55, 26);
            this.btnAddItem.Text = "添加";
            this.btnAddItem.Click += new System.EventHandler(this.btnAddItem_Click);
            this.btnDeleteItem.Location = new System.Drawing.Point(737, 228);
            this.btnDeleteItem.Name = "btnDeleteItem";
            this.btnDeleteItem.Size = new System.Drawing.Size(55, 26);
            this.btnDeleteItem.Text = "移除";
            this.btnDeleteItem.Click += new System.EventHandler(this.btnDeleteItem_Click);
            this.lblMenuNutrition.Location = new System.Drawing.Point(8, 292);
            this.lblMenuNutrition.Name = "lblMenuNutrition";
            this.lblMenuNutrition.Size = new System.Drawing.Size(515, 20);
            this.btnAddMenu.Location = new System.Drawing.Point(530, 288);
            this.btnAddMenu.Name = "btnAddMenu";
            this.btnAddMenu.Size = new System.Drawing.Size(80, 26);
            this.btnAddMenu.Text = "新增菜谱";
            this.btnAddMenu.Click += new System.EventHandler(this.btnAddMenu_Click);
            this.btnSaveMenu.Location = new System.Drawing.Point(620, 288);
            this.btnSaveMenu.Name = "btnSaveMenu";
            this.btnSaveMenu.Size = new System.Drawing.Size(80, 26);
            this.btnSaveMenu.Text = "保存菜谱";
            this.btnSaveMenu.Click += new System.EventHandler(this.btnSaveMenu_Click);
            this.btnDeleteMenu.Location = new System.Drawing.Point(710, 288);
            this.btnDeleteMenu.Name = "btnDeleteMenu";
            this.btnDeleteMenu.Size = new System.Drawing.Size(80, 26);
            this.btnDeleteMenu.Text = "删除菜谱";
            this.btnDeleteMenu.Click += new System.EventHandler(this.btnDeleteMenu_Click);
            // 
            // frmDietDefinitionManagement
            // 
            this.ClientSize = new System.Drawing.Size(1012, 624);
            this.Controls.Add(this.tvGrade);
            this.Controls.Add(this.gbNutrition);
            this.Controls.Add(this.gbMenu);
            this.Name = "frmDietDefinitionManagement";
            this.Text = "食材食谱";
            this.Load += new System.EventHandler(this.frmDietDefinitionManagement_Load);
            this.gbNutrition.ResumeLayout(false);
            this.gbMenu.ResumeLayout(false);
            this.gbMenu.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TreeView tvGrade;
        private System.Windows.Forms.GroupBox gbNutrition;
        private System.Windows.Forms.DataGridView dgvNutrition;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNAliasName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNCalorie;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNProtein;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNFat;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNCarbohydrate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNCa;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNFe;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNZn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNVA;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNVC;
        private System.Windows.Forms.Button btnAddNutrition;
        private System.Windows.Forms.Button btnSaveNutrition;
        private System.Windows.Forms.Button btnDeleteNutrition;
        private System.Windows.Forms.GroupBox gbMenu;
        private System.Windows.Forms.DataGridView dgvMenu;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMStep;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMProperty;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMTips;
        private System.Windows.Forms.DataGridView dgvItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIWeight;
        private System.Windows.Forms.ComboBox cmbNutrition;
        private System.Windows.Forms.TextBox txtItemWeight;
        private System.Windows.Forms.Button btnAddItem;
        private System.Windows.Forms.Button btnDeleteItem;
        private System.Windows.Forms.Label lblMenuNutrition;
        private System.Windows.Forms.Button btnAddMenu;
        private System.Windows.Forms.Button btnSaveMenu;
        private System.Windows.Forms.Button btnDeleteMenu;
    }
}
