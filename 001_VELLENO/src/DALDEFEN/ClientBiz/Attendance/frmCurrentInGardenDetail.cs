/*
 * Shows one person's swipes for today in a read-only grid built in code. The constructor stores
 * SysNO and UserType, and the Load handler uses them to choose the pupil query or the employee
 * query.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using VELLENO.Common;
using VELLENO.Common.CommonForm;

namespace DALDEFEN.ClientBiz.Attendance
{
    /// <summary>
    /// 今日打卡明细: today's swipes of one pupil (UserType "1") or one employee (any other type),
    /// newest first.
    /// </summary>
    public class frmCurrentInGardenDetail : BaseForm
    {
        private DataGridView dgvDetail;
        private string SysNO;
        private string UserType;

        public frmCurrentInGardenDetail(string SysNO, string UserType, string DisplayName)
        {
            InitializeComponent();
            this.SysNO = SysNO;
            this.UserType = UserType;
            this.Text = DisplayName + " 今日打卡明细";
        }

        private void frmCurrentInGardenDetail_Load(object sender, EventArgs e)
        {
            try
            {
                CommonOperation.SetDataGridStyle(dgvDetail);
                if (UserType == "1")
                    dgvDetail.DataSource = CurrentInGardenStausQuery.GetDetail_Student(SysNO);
                else
                    dgvDetail.DataSource = CurrentInGardenStausQuery.GetDetail_Employee(SysNO);
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex.Message);
            }
        }

        /// <summary>
        /// Columns are added by hand with AutoGenerateColumns off, so only DisplayName, RecordTime,
        /// CardNumber and CarderName appear, whatever else the query returns.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvDetail = new DataGridView();
            this.SuspendLayout();
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            this.dgvDetail.AutoGenerateColumns = false;
            this.dgvDetail.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDetail.Dock = DockStyle.Fill;
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.ReadOnly = true;
            this.dgvDetail.RowHeadersVisible = false;
            this.dgvDetail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            foreach (string[] c in new string[][] { new[] { "DisplayName", "姓名" }, new[] { "RecordTime", "刷卡时间" }, new[] { "CardNumber", "卡号" }, new[] { "CarderName", "刷卡人" } })
            {
                this.dgvDetail.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = c[0], Name = c[0], HeaderText = c[1] });
            }
            this.ClientSize = new Size(524, 334);
            this.Controls.Add(this.dgvDetail);
            this.Name = "frmCurrentInGardenDetail";
            this.Load += new EventHandler(this.frmCurrentInGardenDetail_Load);
            this.ResumeLayout(false);
        }
    }
}
