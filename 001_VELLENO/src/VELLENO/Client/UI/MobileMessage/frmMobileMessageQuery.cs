/*
 * Lists sent SMS records. On load the range is set to the past month up to today, and the query
 * runs once. Each query fetches the whole record list and filters it on the client by date, phone
 * text and content text. The grid and the 共N条 count are then refreshed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Interface.Persistence;
using VELLENO.Common;
using VELLENO.Common.CommonForm;
using DALDEFEN.ClientBiz.SMS;

namespace VELLENO.Client.UI.MobileMessage
{
    /// <summary>
    /// 发件箱：按日期、手机号和内容查询已发短信
    /// </summary>
    public partial class frmMobileMessageQuery : BaseForm
    {
        public frmMobileMessageQuery()
        {
            InitializeComponent();
        }

        private void frmMobileMessageQuery_Load(object sender, EventArgs e)
        {
            CommonOperation.SetDataGridStyle(dgvMessage);
            dtpFrom.Value = DateTime.Now.Date.AddMonths(-1);
            dtpTo.Value = DateTime.Now.Date;
            btnQuery_Click(null, null);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                long from = CommonOperation.GetTimeStamp(dtpFrom.Value.Date);
                // The end is the start of the day after dtpTo, and the test below excludes it, so
                // the whole last day counts. For example, 1 to 31 March covers 1 March 00:00 up
                // to, but not including, 1 April 00:00.
                long to = CommonOperation.GetTimeStamp(dtpTo.Value.Date.AddDays(1));
                DataTable dt = new DataTable();
                foreach (string c in new[] { "发送时间", "手机号", "内容" })
                    dt.Columns.Add(c);
                // A null list is treated as empty, which shows 共0条.
                foreach (SMSRecord r in SMSManager.Get_Record_List() ?? new List<SMSRecord>())
                {
                    // Phone and content are substring matches, and an empty box matches every
                    // record because Contains("") is true.
                    if (r.created_at < from || r.created_at >= to || !r.phone_list.Contains(txtPhone.Text.Trim()) || !r.content.Contains(txtContent.Text.Trim()))
                        continue;
                    dt.Rows.Add(CommonOperation.GetDateTimeFromTimeStamp(r.created_at).ToString("yyyy-MM-dd HH:mm"), r.phone_list, r.content);
                }
                dgvMessage.DataSource = dt;
                lblQty.Text = "共" + dt.Rows.Count + "条";
            }
            catch (Exception err)
            {
                MsgManager.OnError(err);
            }
        }
    }
}
