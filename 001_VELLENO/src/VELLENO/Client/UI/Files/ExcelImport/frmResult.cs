/*
 * Shows the outcome of a spreadsheet check held in ds and lets the user act on it. The label and
 * both button states come from RightCount and WrongCount, which count 0 for a missing table.
 * Import hands table 1 to InsertRows while a progress control sits in the middle of the form.
 * Export copies table 2 into a set of its own for ExportRows. Both writers are virtual, so a
 * subclass can send the rows elsewhere.
 */
namespace VELLENO.Client.UI.Files.ExcelImport
{
    using DALDEFEN.ClientBiz.Files.ExcelImport;
    using VELLENO.Common;
    using VELLENO.Common.CommonForm;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 导入结果: shows the problems DataImportCheck found (table 0) and imports only the rows that
    /// passed every check (table 1). The rows that failed (table 2) can be saved to a workbook,
    /// corrected and imported again. ImportType "1" is the student sheet, any other the staff sheet.
    /// </summary>
    public class frmResult : BaseForm
    {
        /// <summary>
        /// Set only by the constructor and read from frmResult_Load on, so the set must be complete
        /// before the form is shown.
        /// </summary>
        protected DataSet ds;
        protected string ExcelPath;
        private string ImportType;
        private Label lblResult;
        private DataGridView dgvProblem;
        private Button btnImport;
        private Button btnExport;

        /// <summary>
        /// ExcelPath is passed to the insert call along with the rows.
        /// </summary>
        public frmResult(DataSet ds, string ExcelPath, string ImportType)
        {
            this.InitializeComponent();
            this.ds = ds;
            this.ExcelPath = ExcelPath;
            this.ImportType = ImportType;
        }

        private int RightCount
        {
            // A file-level problem leaves only table 0 in the set.
            get { return ds.Tables.Count > 1 ? ds.Tables[1].Rows.Count : 0; }
        }

        private int WrongCount
        {
            get { return ds.Tables.Count > 2 ? ds.Tables[2].Rows.Count : 0; }
        }

        private void frmResult_Load(object sender, EventArgs e)
        {
            CommonOperation.SetDataGridStyle(dgvProblem);
            // Table 0 must have columns named row and problem. AutoGenerateColumns is off, so no
            // other column appears in the grid.
            dgvProblem.DataSource = ds.Tables[0];
            lblResult.Text = "检查通过 " + RightCount + " 条，未通过 " + WrongCount + " 条";
            btnImport.Enabled = RightCount > 0;
            btnExport.Enabled = WrongCount > 0;
        }

        /// <summary>
        /// Returns the messages for rows that failed to insert, or an empty string when all went
        /// in. It must not return null, since the caller reads Length.
        /// </summary>
        protected virtual string InsertRows(DataTable dt, ucCommonProgress bar)
        {
            if (ImportType == "1")
                return DataImportSQL.InsertStudent(dt, ExcelPath, bar);
            return DataImportSQL.InsertEmployee(dt, ExcelPath, bar);
        }

        protected virtual void ExportRows(DataSet dsWrong, string FileName)
        {
            if (ImportType == "1")
                DataImportCheck.GetExcel_Student(dsWrong, FileName);
            else
                DataImportCheck.GetExcel_Employee(dsWrong, FileName);
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // Only No cancels; any other answer goes on with the import.
            if (MsgManager.Ask("是否导入检查通过的 " + RightCount + " 条数据?") == DialogResult.No) return;
            Cursor = Cursors.WaitCursor;
            ucCommonProgress ctrl = new ucCommonProgress();
            this.Controls.Add(ctrl);
            ctrl.BringToFront();
            // The progress control is centred before the insert runs on the UI thread.
            ctrl.Location = new Point((this.Width - ctrl.Width) / 2, (this.Height - ctrl.Height) / 2);
            string ErrorMsg = InsertRows(ds.Tables[1], ctrl);
            this.Controls.Remove(ctrl);
            Cursor = Cursors.Default;
            // The rows are written once; a second click would insert them again.
            btnImport.Enabled = false;
            if (ErrorMsg.Length == 0)
                MsgManager.Show("导入成功");
            else
                MsgManager.Warn("以下数据导入失败:" + Environment.NewLine + ErrorMsg);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Excel文件|*.xls";
            dialog.FileName = "未通过数据.xls";
            if (dialog.ShowDialog() != DialogResult.OK) return;
            try
            {
                // The workbook writers read table 0, so the failed rows are passed on their own.
                DataSet dsWrong = new DataSet();
                // The copy is needed because a DataTable can belong to only one DataSet, and table
                // 2 already belongs to ds.
                dsWrong.Tables.Add(ds.Tables[2].Copy());
                ExportRows(dsWrong, dialog.FileName);
                MsgManager.Show("导出成功");
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void InitializeComponent()
        {
            this.lblResult = new Label();
            this.dgvProblem = new DataGridView();
            this.btnImport = new Button();
            this.btnExport = new Button();
            this.SuspendLayout();
            this.lblResult.AutoSize = true;
            this.lblResult.Location = new Point(12, 12);
            this.dgvProblem.AllowUserToAddRows = false;
            this.dgvProblem.AllowUserToDeleteRows = false;
            this.dgvProblem.AutoGenerateColumns = false;
            this.dgvProblem.Location = new Point(12, 32);
            this.dgvProblem.ReadOnly = true;
            this.dgvProblem.RowHeadersVisible = false;
            this.dgvProblem.Size = new Size(600, 330);
            this.dgvProblem.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "row", Name = "row", HeaderText = "行号", Width = 90 });
            this.dgvProblem.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "problem", Name = "problem", HeaderText = "问题", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            this.btnImport.Location = new Point(456, 370);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new Size(75, 23);
            this.btnImport.Text = "导入";
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            this.btnExport.Location = new Point(537, 370);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(75, 23);
            this.btnExport.Text = "导出未通过";
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            this.ClientSize = new Size(624, 405);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.dgvProblem);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnExport);
            this.Name = "frmResult";
            this.Text = "导入结果";
            this.Load += new EventHandler(this.frmResult_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
