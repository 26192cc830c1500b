/*
 * Lists the stored logs that LogStoreManager_bs returns and lets the user delete the rows picked
 * in the grid. Only logs whose day falls in the picked range and whose url holds the search text
 * are listed. Loading presets a one-month range and runs the query once. A delete that goes
 * through runs the query again, so the grid matches the store.
 */
using System;
using System.Data;
using System.Windows.Forms;
using VELLENO.Common;
using DALDEFEN.ClientBiz.SystemSetting;
using Interface.Persistence;

namespace VELLENO.Client.UI.SystemSetting
{
    /// <summary>
    /// 系统日志: the stored logs that the backend keeps (log_store), each the download link (url) of one day's
    /// log file, by the day it was logged (a timestamp in milliseconds, as the other records keep time) and by its link.
    /// </summary>
    public partial class frmLogOperation : VELLENO.Common.CommonForm.BaseForm
    {
        public frmLogOperation()
        {
            InitializeComponent();
        }

        private void frmLogOperation_Load(object sender, EventArgs e)
        {
            CommonOperation.SetDataGridStyle(dgvLog);
            // The range runs from one month back to today, and both ends are included.
            dtpStart.Value = DateTime.Today.AddMonths(-1);
            dtpEnd.Value = DateTime.Today;
            btnQuery_Click(null, null);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            if (dtpStart.Value.Date > dtpEnd.Value.Date)
            {
                MsgManager.Warn("开始日期不能大于结束日期");
                return;
            }
            try
            {
                string text = txtText.Text.Trim();
                DataTable dt = new DataTable();
                dt.Columns.Add("id", typeof(string));
                dt.Columns.Add("logged_day", typeof(string));
                dt.Columns.Add("url", typeof(string));
                // The whole list is fetched on each query, and the filtering is done here on the
                // client.
                foreach (log_store_bs log in LogStoreManager_bs.Get_List())
                {
                    // The time of day is dropped, so a log from late on the end day still counts
                    // as inside the range.
                    DateTime day = CommonOperation.GetDateTimeFromTimeStamp(log.logged_day).Date;
                    if (day < dtpStart.Value.Date || day > dtpEnd.Value.Date) continue;
                    // An empty search keeps every url. Otherwise the match is case-sensitive:
                    // "abc" keeps ".../abc.log" but drops ".../ABC.log" and any null url.
                    if (text.Length > 0 && (log.url == null || !log.url.Contains(text))) continue;
                    dt.Rows.Add(log.id.ToString(), day.ToString(AppConst.DatePattern), log.url);
                }
                dgvLog.DataSource = dt;
                lblQty.Text = dt.Rows.Count.ToString() + "条";
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvLog.SelectedRows.Count == 0) return;
            if (MsgManager.Ask("是否删除选中的 " + dgvLog.SelectedRows.Count + " 条日志?") == DialogResult.No) return;
            try
            {
                foreach (DataGridViewRow row in dgvLog.SelectedRows)
                {
                    // This reads back the id column that the query wrote. If one delete throws,
                    // the ones already done stay done and the grid is not reloaded.
                    LogStoreManager_bs.Delete((row.DataBoundItem as DataRowView)["id"].ToString());
                }
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
                return;
            }
            MsgManager.Show("删除成功");
            btnQuery_Click(null, null);
        }
    }
}
