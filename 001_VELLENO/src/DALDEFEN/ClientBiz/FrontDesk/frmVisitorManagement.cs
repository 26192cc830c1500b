/*
 * Lists visitor records for a range of days and a name filter, and registers or edits one visitor
 * through the form fields. Load fills the drop-downs, runs the first query and starts the ID card
 * reader. The reader's callback fills in the name and number, and closing the form stops the
 * reader with the same handle. The editing field decides what Save does: New clears it so Save
 * inserts a fresh record, and Edit sets it so Save updates that record. A photo is uploaded as
 * soon as it is taken, and its returned address is held until Save writes it into the record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Interface.Persistence;
using VELLENO.Common;
using VELLENO.Common.CommonForm;
using DALDEFEN.ClientBiz.SystemSetting;

namespace DALDEFEN.ClientBiz.FrontDesk
{
    /// <summary>
    /// 访客管理：按日期和姓名查询访客，登记（读身份证、拍照）、编辑、删除
    /// </summary>
    public partial class frmVisitorManagement : BaseForm
    {
        /// <summary>
        /// The visitor being edited; null while a new one is registered.
        /// </summary>
        private VisitorInfo editing = null;
        /// <summary>
        /// Address returned by the photo upload, copied into photo_record on every save; it stays
        /// empty until a photo is taken or an edited record brings its own, and New empties it
        /// again.
        /// </summary>
        private string photoUrl = string.Empty;
        /// <summary>
        /// Value from StartRead, handed back to StopRead when the form closes; if anything earlier
        /// in Load throws, StartRead is never reached and this stays 0.
        /// </summary>
        private int readHandle;

        public frmVisitorManagement()
        {
            InitializeComponent();
        }

        private void frmVisitorManagement_Load(object sender, EventArgs e)
        {
            try
            {
                CommonOperation.SetDataGridStyle(dgvVisitor);
                dtpFrom.Value = DateTime.Now.Date;
                dtpTo.Value = DateTime.Now.Date;
                cmbReason.DisplayMember = "name";
                cmbReason.DataSource = DataEnumerationManager_bs.Get_List_VisitReason();
                cmbVisitee.DisplayMember = "Text";
                cmbVisitee.ValueMember = "Value";
                // A null employee list becomes an empty one, and each entry is mapped to a
                // Text/Value pair so SelectedValue yields the employee id that Save casts to long.
                cmbVisitee.DataSource = (Total.EmployeeList ?? new List<EmployeeInfo_bs>()).Select(m => new { Text = m.basic.name, Value = m.id }).ToList();
                // Both pickers were just set to today, so the first grid shows today's visitors
                // only.
                btnQuery_Click(null, null);
                readHandle = SGIDManager.StartRead(OnIDCard);
            }
            catch (Exception err)
            {
                MsgManager.OnError(err);
            }
        }

        private void frmVisitorManagement_FormClosed(object sender, FormClosedEventArgs e)
        {
            SGIDManager.StopRead(readHandle);
        }

        /// <summary>
        /// A card laid on the reader fills in the visitor's name and number (called on the reader's thread).
        /// </summary>
        private void OnIDCard(SGIDManager.IDCardData card)
        {
            // The reader thread must not touch controls, so the update is posted to the UI thread;
            // BeginInvoke returns at once and the reader never waits on the form.
            BeginInvoke((Action)(() =>
            {
                txtName.Text = card.Name.Trim();
                cmbCertType.Text = "身份证";
                txtCertNo.Text = card.IDCardNo.Trim();
            }));
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                long from = CommonOperation.GetTimeStamp(dtpFrom.Value.Date);
                // The range is half-open, from midnight of the start day up to midnight after the
                // end day. For example, with both pickers on the same day, a record stamped at
                // 23:59 that day is shown and one at 00:00 the next day is not.
                long to = CommonOperation.GetTimeStamp(dtpTo.Value.Date.AddDays(1));
                string name = txtQueryName.Text.Trim();
                DataTable dt = new DataTable();
                // The id column lets Selected find the record again; it is hidden after binding.
                foreach (string c in new[] { "id", "姓名", "证件类型", "证件号码", "来访事由", "人数", "被访人", "来访时间", "备注" })
                    dt.Columns.Add(c);
                foreach (VisitorInfo v in VisitorManager.Get_List() ?? new List<VisitorInfo>())
                {
                    // An empty name box matches every record, because any string contains the
                    // empty string; the match is a case-sensitive substring test.
                    if (v.time < from || v.time >= to || !v.name.Contains(name))
                        continue;
                    // A visitee id with no matching employee, including 0 for none, shows as a
                    // blank cell.
                    EmployeeInfo_bs m = (Total.EmployeeList ?? new List<EmployeeInfo_bs>()).FirstOrDefault(x => x.id == v.visitor_user_id);
                    dt.Rows.Add(v.id, v.name, v.certification_type, v.certification_number, v.reason, v.quantity,
                        m == null ? "" : m.basic.name, CommonOperation.GetDateTimeFromTimeStamp(v.time).ToString("yyyy-MM-dd HH:mm"), v.memo);
                }
                dgvVisitor.DataSource = dt;
                dgvVisitor.Columns["id"].Visible = false;
            }
            catch (Exception err)
            {
                MsgManager.OnError(err);
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            editing = null;
            // Clearing the photo address here keeps the next new visitor from inheriting the
            // previous photo; the type, reason and visitee boxes keep their last values.
            photoUrl = string.Empty;
            txtName.Text = txtCertNo.Text = txtMemo.Text = string.Empty;
            nudQuantity.Value = 1;
            pbPhoto.Image = null;
        }

        private VisitorInfo Selected()
        {
            if (dgvVisitor.SelectedRows.Count == 0)
            {
                MsgManager.Warn("请先选择访客");
                return null;
            }
            // Only the first selected row counts; its hidden id is used to fetch the record
            // afresh, and First throws if that id is no longer stored, which the caller's catch
            // reports.
            long id = long.Parse((dgvVisitor.SelectedRows[0].DataBoundItem as DataRowView)["id"].ToString());
            return VisitorManager.Get_List().First(v => v.id == id);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                VisitorInfo v = Selected();
                if (v == null)
                    return;
                editing = v;
                txtName.Text = v.name;
                cmbCertType.Text = v.certification_type;
                txtCertNo.Text = v.certification_number;
                cmbReason.Text = v.reason;
                // Raises a stored quantity below 1 to 1 in the box; for example, a stored 0 shows
                // as 1 and is saved as 1 unless changed.
                nudQuantity.Value = Math.Max(1, v.quantity);
                cmbVisitee.SelectedValue = v.visitor_user_id;
                txtMemo.Text = v.memo;
                photoUrl = v.photo_record;
                pbPhoto.Image = CommonOperation.DownloadPicture_Image(photoUrl);
            }
            catch (Exception err)
            {
                MsgManager.OnError(err);
            }
        }

        private void btnPhoto_Click(object sender, EventArgs e)
        {
            try
            {
                string image = new USBCameraManager().GetSingleImage();
                // An empty string from the camera means no image, so nothing is uploaded and the
                // previous photo is kept.
                if (image == string.Empty)
                {
                    MsgManager.Warn("未能从摄像头取得照片");
                    return;
                }
                // The upload happens now, not at Save, so a photo taken and then abandoned has
                // still been uploaded.
                photoUrl = PictureUpload.UploadPicture(image);
                pbPhoto.Image = USBCameraManager.GetImageFromStream(image);
            }
            catch (Exception err)
            {
                MsgManager.OnError(err);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtName.Text.Trim() == string.Empty)
                {
                    MsgManager.Warn("请输入访客姓名");
                    return;
                }
                // Only new records are stamped, with the time of saving; an edited record keeps
                // its original visit time.
                VisitorInfo v = editing ?? new VisitorInfo { time = CommonOperation.GetTimeStamp() };
                v.name = txtName.Text.Trim();
                v.certification_type = cmbCertType.Text;
                v.certification_number = txtCertNo.Text.Trim();
                v.reason = cmbReason.Text;
                v.quantity = (long)nudQuantity.Value;
                // No visitee selected is stored as 0.
                v.visitor_user_id = cmbVisitee.SelectedValue == null ? 0 : (long)cmbVisitee.SelectedValue;
                v.visitor_user_type = 3;
                v.memo = txtMemo.Text.Trim();
                v.photo_record = photoUrl;
                if (editing == null)
                {
                    // Only inserts put "id" on IgnoreList; updates pass the record as it was
                    // fetched, with its id.
                    v.IgnoreList.Add("id");
                    VisitorManager.Insert(v);
                }
                else
                {
                    VisitorManager.Update(v);
                }
                // Resetting before the refresh returns the form to new-entry mode, so a second
                // Save adds another record instead of updating this one again.
                btnNew_Click(null, null);
                btnQuery_Click(null, null);
            }
            catch (Exception err)
            {
                MsgManager.OnError(err);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                VisitorInfo v = Selected();
                // No selection, or any answer but Yes, leaves the record untouched.
                if (v == null || MsgManager.Ask("确定要删除访客 " + v.name + " 的记录吗？") != DialogResult.Yes)
                    return;
                // The record is deleted by its id in text form, and the grid is then queried
                // again.
                VisitorManager.Delete(v.id.ToString());
                btnQuery_Click(null, null);
            }
            catch (Exception err)
            {
                MsgManager.OnError(err);
            }
        }
    }
}
