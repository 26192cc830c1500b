/*
 * Lets the user pick a charge item from a grid and hands the picked items back through the static
 * GetFinancialProject call. The caller passes an initial table and search text. btnQuery replaces
 * the grid's source with a fresh lookup by mnemonic, and ResetUI paints group rows (DataType "G")
 * yellow after loading, querying and sorting. Confirming by button, double-click or Enter runs
 * btnOK_Click. It turns a "P" row into one FinancialProject or expands any other row into its
 * members via GetProjectByGroup, stores them in the static returnValue, and closes with OK.
 */
using VELLENO.ClientBiz.Financial;
using VELLENO.Interfaces.Persistence;
namespace VELLENO.Client.UI.Financial {
    using VELLENO.Common;
    using VELLENO.Common.CommonForm;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmReceipt_ProjectQuery : VELLENO.Common.CommonForm.BaseForm {
        private Button btnOK;
        private Button btnQuery;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        public DataGridView dgvProject;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private IContainer components = null;
        private Label label1;
        /// <summary>
        /// Static, so all instances share it. It carries the selection out of the closed dialog to
        /// GetFinancialProject, which sets it to null when the dialog did not end with OK.
        /// </summary>
        private static List<FinancialProject> returnValue = null;
        private Panel panel1;
        private TextBox txtShortName;
        public frmReceipt_ProjectQuery() {
            this.InitializeComponent();
        }

        /// <summary>
        /// Used by GetFinancialProject. The table is bound before Load runs, so the yellow group
        /// marking in Load sees these rows.
        /// </summary>
        public frmReceipt_ProjectQuery(DataTable dtProjectList, string ShortName) {
            this.InitializeComponent();
            this.txtShortName.Text = ShortName;
            this.dgvProject.DataSource = dtProjectList;
        }

        private void btnOK_Click(object sender, EventArgs e) {
            // With no selected row nothing happens and the dialog stays open. MultiSelect is off,
            // so at most one row is read.
            if (this.dgvProject.SelectedRows.Count > 0) {
                returnValue = new List<FinancialProject>();
                // DataType decides the shape of the result. "P" yields one item from the row
                // itself; any other value treats SysNO as a group key and yields one item per row
                // of the group lookup, possibly none.
                if (((this.dgvProject.SelectedRows[0].DataBoundItem as DataRowView)["DataType"].ToString().Trim() == "P")) {
                    FinancialProject item = new FinancialProject();
                    item.SysNO = (this.dgvProject.SelectedRows[0].DataBoundItem as DataRowView)["SysNO"].ToString().Trim();
                    item.ShortName = (this.dgvProject.SelectedRows[0].DataBoundItem as DataRowView)["ShortName"].ToString().Trim();
                    item.Name = (this.dgvProject.SelectedRows[0].DataBoundItem as DataRowView)["Name"].ToString().Trim();
                    item.Value = (this.dgvProject.SelectedRows[0].DataBoundItem as DataRowView)["Value"].ToString().Trim();
                    item.Memo = (this.dgvProject.SelectedRows[0].DataBoundItem as DataRowView)["Memo"].ToString().Trim();
                    returnValue.Add(item);
                }
                else {
                    string str = (this.dgvProject.SelectedRows[0].DataBoundItem as DataRowView)["SysNO"].ToString().Trim();
                    DataTable projectByGroup = Receipt_And_PrintManager.GetProjectByGroup(str);
                    foreach (DataRow row in projectByGroup.Rows) {
                        FinancialProject project2 = new FinancialProject();
                        project2.SysNO = row["SysNO"].ToString().Trim();
                        project2.ShortName = row["ShortName"].ToString().Trim();
                        project2.Name = row["Name"].ToString().Trim();
                        project2.Value = row["Value"].ToString().Trim();
                        project2.Memo = row["Memo"].ToString().Trim();
                        returnValue.Add(project2);
                    }
                }
                // Setting DialogResult to OK is what makes GetFinancialProject keep returnValue
                // instead of clearing it.
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
        }

        private void btnQuery_Click(object sender, EventArgs e) {
            try {
                string shortName = this.txtShortName.Text.Trim();
                // Text over 20 characters is rejected with a warning and the grid keeps its old
                // rows; empty text still runs the lookup.
                if (shortName.Length <= 20) {
                    DataTable data = Receipt_And_PrintManager.GetShortNameInfo(shortName);
                    this.dgvProject.DataSource = data;
                    // Needed after each rebind because the yellow colour is set on each row
                    // object, not carried by the data.
                    this.ResetUI();
                }
                else {
                    MsgManager.Warn("助记码不能超过20字");
                }
                // Selecting and focusing the box in both branches lets the user type a new search
                // straight away.
                this.txtShortName.SelectAll();
                this.txtShortName.Focus();
            }
            catch (Exception exception) {
                MsgManager.OnError(exception);
            }
        }

        private void dgvProject_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            // Double-click routes to the same selection logic; the null sender and args are not
            // used there.
            this.btnOK_Click(null, null);
        }

        private void dgvProject_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                this.btnOK_Click(null, null);
            }
        }

        private void dgvProject_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e) {
            // Leaves out the Focus part, so no focus rectangle is drawn around the current cell.
            e.PaintParts = DataGridViewPaintParts.SelectionBackground | DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.ErrorIcon;
        }

        private void dgvProject_Sorted(object sender, EventArgs e) {
            // Sorting reorders the rows, so the group colouring is applied again.
            this.ResetUI();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmReceipt_ProjectQuery_Load(object sender, EventArgs e) {
            CommonOperation.SetDataGridStyle(this.dgvProject);
            this.ResetUI();
        }

        private void InitializeComponent() {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            this.dgvProject = new DataGridView();
            this.panel1 = new Panel();
            this.btnOK = new Button();
            this.btnQuery = new Button();
            this.txtShortName = new TextBox();
            this.label1 = new Label();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            ((ISupportInitialize) this.dgvProject).BeginInit();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.dgvProject.AllowUserToAddRows = false;
            this.dgvProject.AllowUserToDeleteRows = false;
            this.dgvProject.AllowUserToResizeColumns = false;
            this.dgvProject.AllowUserToResizeRows = false;
            style.BackColor = Color.White;
            this.dgvProject.AlternatingRowsDefaultCellStyle = style;
            this.dgvProject.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProject.Columns.AddRange(new DataGridViewColumn[] { this.Column1, this.dataGridViewTextBoxColumn12, this.dataGridViewTextBoxColumn15, this.dataGridViewTextBoxColumn16, this.Column2, this.Column3 });
            style2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style2.BackColor = SystemColors.Window;
            style2.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style2.ForeColor = SystemColors.ControlText;
            style2.SelectionBackColor = SystemColors.Highlight;
            style2.SelectionForeColor = SystemColors.HighlightText;
            style2.WrapMode = DataGridViewTriState.False;
            this.dgvProject.DefaultCellStyle = style2;
            this.dgvProject.Dock = DockStyle.Fill;
            this.dgvProject.Location = new Point(0, 0);
            this.dgvProject.MultiSelect = false;
            this.dgvProject.Name = "dgvProject";
            this.dgvProject.RowHeadersVisible = false;
            this.dgvProject.RowTemplate.Height = 0x17;
            this.dgvProject.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvProject.Size = new Size(0x206, 0x13a);
            this.dgvProject.TabIndex = 0x18;
            this.dgvProject.Sorted += new EventHandler(this.dgvProject_Sorted);
            this.dgvProject.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvProject_CellDoubleClick);
            this.dgvProject.RowPrePaint += new DataGridViewRowPrePaintEventHandler(this.dgvProject_RowPrePaint);
            this.dgvProject.KeyDown += new KeyEventHandler(this.dgvProject_KeyDown);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnQuery);
            this.panel1.Controls.Add(this.txtShortName);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 0x13a);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x206, 0x40);
            this.panel1.TabIndex = 0x19;
            this.btnOK.Location = new Point(0x187, 0x13);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x4b, 0x17);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "选择";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnQuery.Location = new Point(0xc7, 0x13);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new Size(0x4b, 0x17);
            this.btnQuery.TabIndex = 2;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            this.txtShortName.Location = new Point(12, 20);
            this.txtShortName.Name = "txtShortName";
            this.txtShortName.Size = new Size(0xb5, 0x15);
            this.txtShortName.TabIndex = 1;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 5);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x89, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "输入助记码或项目名查询";
            this.Column1.DataPropertyName = "ShortName";
            this.Column1.HeaderText = "助记码";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.dataGridViewTextBoxColumn12.DataPropertyName = "Name";
            this.dataGridViewTextBoxColumn12.HeaderText = "收费项目";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            this.dataGridViewTextBoxColumn15.DataPropertyName = "Value";
            this.dataGridViewTextBoxColumn15.HeaderText = "单价";
            this.dataGridViewTextBoxColumn15.MinimumWidth = 120;
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.ReadOnly = true;
            this.dataGridViewTextBoxColumn15.Width = 120;
            this.dataGridViewTextBoxColumn16.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn16.DataPropertyName = "Memo";
            this.dataGridViewTextBoxColumn16.HeaderText = "备注";
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.ReadOnly = true;
            this.Column2.DataPropertyName = "SysNO";
            this.Column2.HeaderText = "SysNO";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Visible = false;
            this.Column3.DataPropertyName = "DataType";
            this.Column3.HeaderText = "DataType";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Visible = false;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x206, 0x17a);
            base.Controls.Add(this.dgvProject);
            base.Controls.Add(this.panel1);
            base.Name = "frmReceipt_ProjectQuery";
            this.Text = "选择收费项目";
            base.Load += new EventHandler(this.frmReceipt_ProjectQuery_Load);
            ((ISupportInitialize) this.dgvProject).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Only sets yellow on rows whose DataType is "G"; it never clears the colour from other
        /// rows.
        /// </summary>
        private void ResetUI() {
            for (int i = 0; i < this.dgvProject.Rows.Count; i++) {
                string str = (this.dgvProject.Rows[i].DataBoundItem as DataRowView)["DataType"].ToString().Trim();
                if (str == "G") {
                    this.dgvProject.Rows[i].DefaultCellStyle.BackColor = Color.Yellow;
                }
            }
        }

        /// <summary>
        /// Blocks until the modal dialog closes. It returns null on cancel or on closing without a
        /// choice; otherwise it returns the list built in btnOK_Click, which is empty for an empty
        /// group.
        /// </summary>
        public static List<FinancialProject> GetFinancialProject(DataTable dtProjectList, string ShortName) {
            frmReceipt_ProjectQuery query = new frmReceipt_ProjectQuery(dtProjectList, ShortName);
            if (query.ShowDialog() != DialogResult.OK) {
                returnValue = null;
            }
            return returnValue;
        }
    }
}
