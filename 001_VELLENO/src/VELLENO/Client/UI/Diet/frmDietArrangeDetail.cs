/*
 * Edits the menus arranged for one date. Loading fills a local table from the stored arrangement,
 * and adding or removing changes only that table, which the grid shows. The menu list is bound to
 * a copy of dtMenu_Fake, and choosing a menu puts its Weight in the box as a default. Saving turns
 * every row into one arrangement entry with a single weight item, sends the whole list at once,
 * then closes the dialog with OK. Nothing is stored before saving, so closing any other way drops
 * the edits.
 */
namespace VELLENO.Client.UI.Diet
{
    using VELLENO.ClientBiz.Diet;
    using VELLENO.Common;
    using VELLENO.Common.CommonForm;
    using VELLENO.Interfaces.Persistence;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 编辑膳食搭配: the menus of one day by meal (B breakfast, L lunch, S supper) with their weight.
    /// Saving replaces the whole day through DietArrangeManager.InsertArrangeList.
    /// </summary>
    public class frmDietArrangeDetail : BaseForm
    {
        /// <summary>
        /// The weight is entered for grade "15", the grade frmDietArrangeManagement shows as 重量.
        /// </summary>
        private const string GradeSysNO = "15";
        /// <summary>
        /// The date as the caller gave it; it is used for loading, for the label and for every
        /// saved entry.
        /// </summary>
        private string ArrangeDate;
        /// <summary>
        /// Working table of the day's entries, with string columns ArrangeType, TypeName,
        /// MenuSysNO, MenuName and Weight.
        /// </summary>
        private DataTable dtArrange;
        private Label lblDate;
        private ComboBox cmbType;
        private ComboBox cmbMenu;
        private TextBox txtWeight;
        private Button btnAdd;
        private Button btnDelete;
        private Button btnSave;
        private DataGridView dgvArrange;

        public frmDietArrangeDetail(bool IsAdd, string ArrangeDate)
        {
            this.InitializeComponent();
            this.ArrangeDate = ArrangeDate;
            this.Text = (IsAdd ? "新增膳食搭配 " : "编辑膳食搭配 ") + ArrangeDate;
        }

        private void frmDietArrangeDetail_Load(object sender, EventArgs e)
        {
            try
            {
                CommonOperation.SetDataGridStyle(this.dgvArrange);
                this.lblDate.Text = "日期：" + this.ArrangeDate;
                // Meal codes B, L and S with their names; SelectedValue gives the code that AddRow
                // and saving store.
                this.cmbType.DataSource = new DataTable { Columns = { "SysNO", "Name" }, Rows = { { "B", "早餐" }, { "L", "午餐" }, { "S", "晚餐" } } };
                this.cmbType.DisplayMember = "Name";
                this.cmbType.ValueMember = "SysNO";
                this.cmbMenu.DataSource = DALDEFEN.ClientBiz.Total.dtMenu_Fake.Copy();
                this.cmbMenu.DisplayMember = "Name";
                this.cmbMenu.ValueMember = "SysNO";
                this.dtArrange = new DataTable { Columns = { "ArrangeType", "TypeName", "MenuSysNO", "MenuName", "Weight" } };
                foreach (DietArrangeMaster master in DietArrangeManager.GetArrangeList(this.ArrangeDate))
                {
                    // Only the first weight entry of each stored arrangement is shown; without one
                    // the row gets "0".
                    string weight = master.WeightList.Count > 0 ? master.WeightList[0].Weight : "0";
                    this.AddRow(master.ArrangeType, master.MenuSysNO, master.MenuName, weight);
                }
                this.dgvArrange.DataSource = this.dtArrange;
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void AddRow(string ArrangeType, string MenuSysNO, string MenuName, string Weight)
        {
            // Any code other than B or L is shown as 晚餐.
            string typeName = ArrangeType == "B" ? "早餐" : (ArrangeType == "L" ? "午餐" : "晚餐");
            this.dtArrange.Rows.Add(ArrangeType, typeName, MenuSysNO, MenuName, Weight);
        }

        private void cmbMenu_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRowView menu = this.cmbMenu.SelectedItem as DataRowView;
            if (menu != null)
            {
                // The menu's own weight becomes the default, which the user may change before
                // adding.
                this.txtWeight.Text = menu["Weight"].ToString().Trim();
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            double weight;
            if (this.cmbMenu.SelectedItem == null)
            {
                MsgManager.Warn("请选择菜谱");
                return;
            }
            // The weight must parse and be above zero. It is stored as the parsed number's text,
            // so " 150.0 " is kept as 150.
            if (!double.TryParse(this.txtWeight.Text.Trim(), out weight) || weight <= 0)
            {
                MsgManager.Warn("重量必须是大于0的数字");
                this.txtWeight.Focus();
                return;
            }
            // The same menu may be added more than once, and rows are never merged.
            this.AddRow(this.cmbType.SelectedValue.ToString(), this.cmbMenu.SelectedValue.ToString(), this.cmbMenu.Text, weight.ToString());
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.dgvArrange.SelectedRows.Count > 0)
            {
                // Removes the underlying DataRow, not just the grid row, so the entry drops out of
                // what saving sends; MultiSelect is off, so there is at most one selected row.
                this.dtArrange.Rows.Remove((this.dgvArrange.SelectedRows[0].DataBoundItem as DataRowView).Row);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // InsertArrangeList takes the date from the first entry, so an empty day cannot be saved.
            if (this.dtArrange.Rows.Count == 0)
            {
                MsgManager.Warn("请至少添加一个菜谱");
                return;
            }
            try
            {
                List<DietArrangeMaster> arrangeList = new List<DietArrangeMaster>();
                foreach (DataRow dr in this.dtArrange.Rows)
                {
                    DietArrangeMaster master = new DietArrangeMaster();
                    master.MenuSysNO = dr["MenuSysNO"].ToString();
                    master.MenuName = dr["MenuName"].ToString();
                    master.ArrangeType = dr["ArrangeType"].ToString();
                    master.ArrangeDate = this.ArrangeDate;
                    DietArrangeItem item = new DietArrangeItem();
                    // Every entry is saved with this grade, whatever grade it was loaded with.
                    item.GradeSysNO = GradeSysNO;
                    item.Weight = dr["Weight"].ToString();
                    master.WeightList.Add(item);
                    arrangeList.Add(master);
                }
                // If this throws, the dialog stays open with the edits kept, and the error is
                // reported below.
                DietArrangeManager.InsertArrangeList(arrangeList);
                MsgManager.Show("保存成功");
                // OK tells the caller that the day was saved.
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void InitializeComponent()
        {
            this.lblDate = new Label();
            this.cmbType = new ComboBox();
            this.cmbMenu = new ComboBox();
            this.txtWeight = new TextBox();
            this.btnAdd = new Button();
            this.btnDelete = new Button();
            this.btnSave = new Button();
            this.dgvArrange = new DataGridView();
            base.SuspendLayout();
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new Point(12, 15);
            this.cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbType.Location = new Point(12, 40);
            this.cmbType.Size = new Size(70, 20);
            this.cmbMenu.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMenu.Location = new Point(88, 40);
            this.cmbMenu.Size = new Size(180, 20);
            this.cmbMenu.SelectedIndexChanged += new EventHandler(this.cmbMenu_SelectedIndexChanged);
            this.txtWeight.Location = new Point(274, 40);
            this.txtWeight.Size = new Size(70, 21);
            this.btnAdd.Location = new Point(350, 38);
            this.btnAdd.Size = new Size(75, 23);
            this.btnAdd.Text = "添加";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnDelete.Location = new Point(431, 38);
            this.btnDelete.Size = new Size(75, 23);
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.dgvArrange.AllowUserToAddRows = false;
            this.dgvArrange.AllowUserToDeleteRows = false;
            this.dgvArrange.AutoGenerateColumns = false;
            this.dgvArrange.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvArrange.Location = new Point(12, 70);
            this.dgvArrange.MultiSelect = false;
            this.dgvArrange.ReadOnly = true;
            this.dgvArrange.RowHeadersVisible = false;
            this.dgvArrange.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvArrange.Size = new Size(494, 220);
            foreach (string[] c in new string[][] { new[] { "TypeName", "餐别" }, new[] { "MenuName", "菜谱" }, new[] { "Weight", "重量" } })
            {
                this.dgvArrange.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = c[0], Name = c[0], HeaderText = c[1] });
            }
            this.btnSave.Location = new Point(431, 298);
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            base.ClientSize = new Size(518, 333);
            base.Controls.AddRange(new Control[] { this.lblDate, this.cmbType, this.cmbMenu, this.txtWeight, this.btnAdd, this.btnDelete, this.dgvArrange, this.btnSave });
            base.Name = "frmDietArrangeDetail";
            base.Load += new EventHandler(this.frmDietArrangeDetail_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
