/*
 * A dialog that lists goods in a read-only grid and lets the user pick one. The list is either the
 * table passed in or the result of a new short-code search in the given warehouse. The constructor
 * adds five bound columns by hand, with SysNO hidden, and binds the first table; 查询 replaces the
 * data through the virtual Query. Choosing by button, double-click or Enter stores the row in
 * SelectedRow and closes with OK, and GetGoodsInfo then copies that row into a GoodsInfo.
 */
using VELLENO.ClientBiz.Warehousing;
using VELLENO.Interfaces.Persistence;
namespace VELLENO.Client.UI.Warehousing {
    using VELLENO.Common;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 选择货物: shows the goods that match a short code in one warehouse; 查询 searches again,
    /// 选择 / double-click / Enter returns the selected row.
    /// </summary>
    public class frmGoodsInfoQuery : VELLENO.Common.CommonForm.BaseForm {
        protected DataGridView dgvQuery;
        private Panel panel1;
        private Label label1;
        private TextBox txtShortName;
        private Button btnQuery;
        private Button btnOK;
        protected string WHSysNO;
        /// <summary>
        /// The row chosen with OK; null while nothing has been chosen.
        /// </summary>
        protected DataRowView SelectedRow = null;

        /// <summary>
        /// AutoGenerateColumns is false, so only the five columns added here are shown, whatever
        /// columns dtList holds.
        /// </summary>
        public frmGoodsInfoQuery(DataTable dtList, string ShortName, string WHSysNO) {
            this.InitializeComponent();
            this.WHSysNO = WHSysNO;
            this.txtShortName.Text = ShortName;
            this.AddColumn("ShortName", "助记码", true);
            this.AddColumn("Name", "名称", true);
            this.AddColumn("Unit", "单位", true);
            this.AddColumn("Memo", "备注", true);
            this.AddColumn("SysNO", "SysNO", false);
            this.dgvQuery.DataSource = dtList;
        }

        protected void AddColumn(string Name, string HeaderText, bool Visible) {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.DataPropertyName = Name;
            column.Name = Name;
            column.HeaderText = HeaderText;
            column.Visible = Visible;
            column.ReadOnly = true;
            this.dgvQuery.Columns.Add(column);
        }

        /// <summary>
        /// Virtual so that a derived dialog can search another source; this one searches by short
        /// code within WHSysNO.
        /// </summary>
        protected virtual DataTable Query(string ShortName) {
            return StockManager.GetGoodsShortNameInfo(ShortName, this.WHSysNO);
        }

        private void btnQuery_Click(object sender, EventArgs e) {
            try {
                this.dgvQuery.DataSource = this.Query(this.txtShortName.Text.Trim());
                // Selecting the text lets the next code be typed straight over the old one.
                this.txtShortName.SelectAll();
                this.txtShortName.Focus();
            }
            catch (Exception exception) {
                MsgManager.OnError(exception);
            }
        }

        private void btnOK_Click(object sender, EventArgs e) {
            // With MultiSelect off and full-row selection, at most one row is selected. With none
            // selected, nothing happens and the dialog stays open.
            if (this.dgvQuery.SelectedRows.Count > 0) {
                this.SelectedRow = this.dgvQuery.SelectedRows[0].DataBoundItem as DataRowView;
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
        }

        private void dgvQuery_KeyDown(object sender, KeyEventArgs e) {
            // Setting Handled stops the grid's default Enter handling before the row is chosen.
            if (e.KeyCode == Keys.Return) {
                e.Handled = true;
                this.btnOK_Click(null, null);
            }
        }

        private void InitializeComponent() {
            this.dgvQuery = new DataGridView();
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.txtShortName = new TextBox();
            this.btnQuery = new Button();
            this.btnOK = new Button();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.dgvQuery.AllowUserToAddRows = false;
            this.dgvQuery.AllowUserToDeleteRows = false;
            this.dgvQuery.AutoGenerateColumns = false;
            this.dgvQuery.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvQuery.Dock = DockStyle.Fill;
            this.dgvQuery.MultiSelect = false;
            this.dgvQuery.Name = "dgvQuery";
            this.dgvQuery.ReadOnly = true;
            this.dgvQuery.RowHeadersVisible = false;
            this.dgvQuery.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvQuery.CellDoubleClick += (s, e) => this.btnOK_Click(null, null);
            this.dgvQuery.KeyDown += new KeyEventHandler(this.dgvQuery_KeyDown);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtShortName);
            this.panel1.Controls.Add(this.btnQuery);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Size = new Size(518, 64);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 5);
            this.label1.Text = "输入助记码或名称查询";
            this.txtShortName.Location = new Point(12, 20);
            this.txtShortName.Size = new Size(181, 21);
            this.btnQuery.Location = new Point(199, 19);
            this.btnQuery.Size = new Size(75, 23);
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            this.btnOK.Location = new Point(391, 19);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "选择";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            base.ClientSize = new Size(518, 378);
            base.Controls.Add(this.dgvQuery);
            base.Controls.Add(this.panel1);
            base.Name = "frmGoodsInfoQuery";
            this.Text = "选择货物";
            base.Load += (s, e) => CommonOperation.SetDataGridStyle(this.dgvQuery);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Returns null when the dialog is closed without choosing.
        /// </summary>
        public static GoodsInfo GetGoodsInfo(DataTable dtGoodsList, string ShortName, string WHSysNO) {
            // The using block disposes the dialog only after the chosen row's values have been
            // copied out.
            using (frmGoodsInfoQuery query = new frmGoodsInfoQuery(dtGoodsList, ShortName, WHSysNO)) {
                if (query.ShowDialog() != DialogResult.OK) {
                    return null;
                }
                GoodsInfo goods = new GoodsInfo();
                // Each value is trimmed, and the warehouse key is taken from the argument rather
                // than from the row.
                goods.SysNO = query.SelectedRow["SysNO"].ToString().Trim();
                goods.Name = query.SelectedRow["Name"].ToString().Trim();
                goods.ShortName = query.SelectedRow["ShortName"].ToString().Trim();
                goods.Unit = query.SelectedRow["Unit"].ToString().Trim();
                goods.Memo = query.SelectedRow["Memo"].ToString().Trim();
                goods.WarehouseSysNO = WHSysNO;
                return goods;
            }
        }
    }
}
