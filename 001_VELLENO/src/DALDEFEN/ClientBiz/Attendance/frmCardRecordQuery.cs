/*
 * Queries card-swipe (entry/exit) records for a date range and shows them in a WinForms form with
 * photos, and can export the shown rows to Excel. A query takes one of two paths. The student path
 * walks Total.StudentList, pulls each student's daily logs and resolves cards through the shared
 * dicRelationship lookup. The employee path walks Total.EmployeeList and pulls each matching
 * employee's logs. Either list becomes a DataTable with the same nine string columns, bound to
 * dgvAdult; selecting a row there fills the one-row dgvStudent grid from dicRelationship and
 * downloads the adult, live and student photos. The load handler must run first, because it fills
 * the combo boxes whose indexes the query and export handlers read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Interface.Persistence;
using VELLENO.Client.Properties;
using VELLENO.Common;
using VELLENO.Common.CommonForm;
using DALDEFEN.ClientBiz.Attendance;
using DALDEFEN.ClientBiz.Files;
using DALDEFEN.ClientBiz.HttpR;
using Resources=VELLENO.Client.Properties.Resources;

namespace DALDEFEN.ClientBiz.Attendance
{
    public class frmCardRecordQuery : BaseForm
    {
        private DataGridViewColumn dataGridViewColumn4;
        private DataGridViewColumn dataGridViewColumn2;
        private DataGridViewColumn dataGridViewColumn3;
        private DataGridViewColumn dataGridViewColumn1;
        private GroupBox groupBox1;
        private Label label2;
        private TextBox txtCardNumber;
        private Button btnQuery;
        private Label label3;
        private ComboBox cmbUserType;
        private Label label1;
        private TextBox txtMobilePhone;
        private Label label4;
        private TextBox txtName;
        private DataGridViewColumn dataGridViewColumn13;
        private DataGridViewColumn dataGridViewColumn8;
        private DataGridViewColumn dataGridViewColumn11;
        private DataGridViewColumn dataGridViewColumn14;
        private Panel panel1;
        private DataGridViewColumn dataGridViewColumn6;
        private DataGridViewColumn dataGridViewColumn7;
        private DataGridViewColumn dataGridViewColumn10;
        private DataGridViewColumn dataGridViewColumn9;
        private DataGridViewColumn dataGridViewColumn5;
        private DataGridViewColumn dataGridViewColumn12;
        private DataGridViewColumn dataGridViewColumn15;
        private Panel panel2;
        private Panel panel3;
        private Label label5;
        private DateTimePicker dpStart;
        private Button btnUDisk;
        private PictureBox picTitleCurrentPhoto;
        private PictureBox picTitleOldPhoto;
        private PictureBox picAdult;
        private PictureBox picStudent;
        private PictureBox picTemp;
        public DataGridView dgvAdult;
        private PictureBox picTitleRealtime;
        public DataGridView dgvStudent;
        private Label label7;
        private ComboBox cmbCardStatus;
        private Label label6;
        private DateTimePicker dpEnd;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn Column13;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column12;
        private Button btnExcel;
        private Label label8;
        private ComboBox cmbClass;
        /// <summary>
        /// Card number to Relationship lookup. It is rebuilt by SetRelationshipDictionary during
        /// each student query and read afterwards by GetShowTable_Student and
        /// dgvAdult_SelectionChanged. An employee query leaves in place whatever the last student
        /// query stored.
        /// </summary>
        Dictionary<string, Relationship> dicRelationship = new Dictionary<string, Relationship>();
        private System.ComponentModel.IContainer components = null;

        public frmCardRecordQuery()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Reads the filter controls and checks the date range. It then shows a progress control,
        /// builds the record list for the chosen card status and user type, and binds the resulting
        /// table to dgvAdult.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // StartTime is midnight of the start date and EndTime is midnight of the day after the
            // end date, so the end date is covered in full. For a start on the 3rd and an end on
            // the 5th, the range runs from the 3rd 00:00 to the 6th 00:00.
            DateTime StartTime = dpStart.Value.Date;
            DateTime EndTime = dpEnd.Value.AddDays(1).Date;
            string Name = txtName.Text.Trim();
            string MobilePhone = txtMobilePhone.Text.Trim();
            string cardNumber = txtCardNumber.Text.Trim();
            // Needs cmbClass to be bound, which InitClassInfo does on load; "-1" is the value of
            // the all-classes item it inserts.
            string class_id = cmbClass.SelectedValue.ToString();

            if (StartTime.Date > EndTime.Date)
            {
                MsgManager.Warn("开始时间不能晚于结束时间");
                Cursor = Cursors.Default;
                return;
            }

            // The span counts whole days including the extra end day. The 1st to the 7th gives 7
            // and runs without asking; the 1st to the 8th gives 8 and asks for confirmation.
            if ((EndTime - StartTime).Days > 7)
            {
                if (MsgManager.Ask("查询量可能较大，会比较耗时，是否继续？") == DialogResult.No)
                {
                    Cursor = Cursors.Default;
                    return;
                }
            }

            // Repaints the form after the dialog closes so it is drawn before the blocking load
            // that follows, and sets the wait cursor again.
            this.Update();
            Cursor = Cursors.WaitCursor;

            ucCommonProgress uc = new ucCommonProgress();
            Controls.Add(uc);
            uc.BringToFront();
            // Centers the progress control in the form: with a form 780 wide and a control 300
            // wide, X is (780 - 300) / 2 = 240.
            uc.Location = new System.Drawing.Point((Width - uc.Width) / 2, (Height - uc.Height) / 2);
            uc.Show();


            try
            {
                List<CardRecord_bs> recordList;
                DataTable showTable;
                // Card status index 0 is normal swipes. User type index 2 is employees; indexes 0
                // and 1 both take the student path, which differs only in which name the name
                // filter compares.
                if (cmbCardStatus.SelectedIndex == 0)
                {
                    if (cmbUserType.SelectedIndex == 2)
                    {
                        recordList = GetRecord_Employee(StartTime, EndTime, Name, MobilePhone, cardNumber, uc);
                        showTable = GetShowTable_Employee(recordList);
                    }
                    else
                    {
                        recordList = GetRecord_Student(StartTime, EndTime, Name, MobilePhone, cardNumber, class_id, uc);
                        showTable = GetShowTable_Student(recordList);
                    }
                }
                else
                {
                    // Error records are rendered with the student table builder, so their names
                    // and phones come from whatever dicRelationship holds. Rows whose card is
                    // unknown keep only the time and live photo.
                    recordList = CardRecordManager.Get_List_Error();
                    showTable = GetShowTable_Student(recordList);
                }

                // The selection handlers are detached while the new table is bound, so binding
                // does not trigger photo downloads for intermediate selection changes. They are
                // then reattached, and the adult handler is called once to refresh the detail
                // panes for the row selected after binding.
                dgvAdult.SelectionChanged -= dgvAdult_SelectionChanged;
                dgvStudent.SelectionChanged -= dgvStudent_SelectionChanged;
                dgvAdult.DataSource = showTable;
                dgvAdult.SelectionChanged += dgvAdult_SelectionChanged;
                dgvStudent.SelectionChanged += dgvStudent_SelectionChanged;
                dgvAdult_SelectionChanged(null, null);
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
            // Runs after success and after a caught exception alike, since the catch takes any
            // Exception, so the progress control is always removed.
            uc.Hide();
            Controls.Remove(uc);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Rebuilds dicRelationship from the list. When several relationships share a card, the
        /// first one in list order is kept and later ones are ignored.
        /// </summary>
        private void SetRelationshipDictionary(List<Relationship> relationshipList)
        {
            dicRelationship.Clear();
            foreach (var r in relationshipList)
            {
                if (!dicRelationship.ContainsKey(r.card))
                {
                    dicRelationship.Add(r.card, r);
                }
            }
        }

        /// <summary>
        /// Works in two passes. First, each student in the selected class (or every student when
        /// class_id is "-1") has logs fetched for the timestamp range, wrapped as CardRecord_bs.
        /// Then relationships are reloaded, and a record is kept only if its card is known and it
        /// passes the name, phone, card and time filters.
        /// </summary>
        private List<CardRecord_bs> GetRecord_Student(DateTime StartTime, DateTime EndTime, string Name, string MobilePhone, string cardNumber, string class_id, ucCommonProgress uc)
        {
            List<CardRecord_bs> usableList = new List<CardRecord_bs>();

            long StartTimeStamp = CommonOperation.GetTimeStamp(StartTime);
            long EndTimeStamp = CommonOperation.GetTimeStamp(EndTime);

            //获取出入记录
            uc.Init(Total.StudentList.Count);

            foreach (var info in Total.StudentList)
            {
                // set_V is called for each student, including those skipped by the class filter,
                // matching the count passed to Init.
                uc.set_V();
                if (class_id != "-1")
                {
                    if (info.basic.class_id.ToString() != class_id)
                        continue;
                }
                var logs = DailyLogManager_Student.Get_List(StartTimeStamp, EndTimeStamp, info.basic.child_id);
                foreach (var log in logs)
                {
                    var r = new CardRecord_bs();
                    r.check_info = new Check_Info();
                    r.check_info.card_no = log.card;
                    r.check_info.card_type = 1;
                    r.check_info.notice_type = log.notice_type;
                    r.check_info.record_url = log.record_url;
                    r.check_info.school_id = URLManager.SchoolID;
                    r.check_info.timestamp = log.timestamp;
                    usableList.Add(r);
                }
            }

            // Must run before the filter loop below and before GetShowTable_Student, both of which
            // read dicRelationship.
            SetRelationshipDictionary(StudentManager_bs.GetRelationship_List());

            List<CardRecord_bs> showList = new List<CardRecord_bs>();
            foreach (var record in usableList)
            {
                // Records whose card has no relationship are logged and dropped, so every returned
                // record has a dictionary entry.
                if (!dicRelationship.ContainsKey(record.check_info.card_no))
                {
                    LogManager.WriteLog("无效卡号：" + record.check_info.card_no);
                    continue;
                }
                Relationship r = dicRelationship[record.check_info.card_no];
                // The name, phone and card filters are substring matches and are skipped when
                // their box is empty. For example, a name of "明" keeps any record whose compared
                // name contains that character.
                if (Name.Length > 0)
                {
                    string Name_Service;
                    // User type 0 compares the child's name; any other index reaching this method
                    // compares the parent's name. For index 0, cmbUserType_SelectedIndexChanged
                    // clears and disables the phone and card boxes, so those two filters apply
                    // only to parents.
                    if (cmbUserType.SelectedIndex == 0)
                    {
                        Name_Service = r.child.name;
                    }
                    else
                    {
                        Name_Service = r.parent.name;
                    }
                    if (!Name_Service.Contains(Name))
                    {
                        continue;
                    }
                }
                if (MobilePhone.Length > 0)
                {
                    if (!r.parent.phone.Contains(MobilePhone))
                    {
                        continue;
                    }
                }
                if (cardNumber.Length > 0)
                {
                    if (!r.card.Contains(cardNumber))
                    {
                        continue;
                    }
                }
                // Both bounds are inclusive, so a swipe stamped exactly at EndTimeStamp (midnight
                // after the end date) is still kept.
                if (record.check_info.timestamp > EndTimeStamp || record.check_info.timestamp < StartTimeStamp)
                {
                    continue;
                }
                showList.Add(record);
            }
            return showList;
        }

        /// <summary>
        /// Applies the name, phone and card filters to each employee's own record before fetching
        /// logs, so DailyLogManager_Employee is queried only for matching employees. An employee
        /// with no card is excluded whenever a card filter is given. employee_id is copied onto
        /// each record so GetShowTable_Employee can find the employee again.
        /// </summary>
        private List<CardRecord_bs> GetRecord_Employee(DateTime StartTime, DateTime EndTime, string Name, string MobilePhone, string cardNumber, ucCommonProgress uc)
        {
            List<CardRecord_bs> usableList = new List<CardRecord_bs>();

            long StartTimeStamp = CommonOperation.GetTimeStamp(StartTime);
            long EndTimeStamp = CommonOperation.GetTimeStamp(EndTime);

            //获取出入记录
            uc.Init(Total.EmployeeList.Count);

            foreach (var info in Total.EmployeeList)
            {
                if (Name.Length > 0)
                {
                    if (!info.basic.name.Contains(Name))
                        continue;
                }
                
                if (MobilePhone.Length > 0)
                {
                    if (!info.basic.phone.Contains(MobilePhone))
                        continue;
                }

                if (cardNumber.Length > 0)
                {
                    if (info.card == null)
                        continue;
                    if (!info.card.card.Contains(cardNumber))
                        continue;
                }
                var logs = DailyLogManager_Employee.Get_List(StartTimeStamp, EndTimeStamp, info.id);
                foreach (var log in logs)
                {
                    var r = new CardRecord_bs();
                    r.check_info = new Check_Info();
                    r.check_info.card_no = log.card;
                    r.check_info.card_type = 1;
                    r.check_info.notice_type = log.notice_type;
                    r.check_info.record_url = log.record_url;
                    r.check_info.school_id = URLManager.SchoolID;
                    r.check_info.timestamp = log.timestamp;
                    r.check_info.employee_id = log.employee_id;
                    usableList.Add(r);
                }
                uc.set_V();
            }

            return usableList;
        }

        /// <summary>
        /// Fills the row details from dicRelationship, so it must run after the dictionary is
        /// filled. Every column is a string, recordTime included. A record whose card is not in the
        /// dictionary still gets a row, with only the time and live photo set.
        /// </summary>
        private DataTable GetShowTable_Student(List<CardRecord_bs> recordList)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("recordTime", typeof(string));
            dt.Columns.Add("name", typeof(string));
            dt.Columns.Add("gender", typeof(string));
            dt.Columns.Add("card", typeof(string));
            dt.Columns.Add("relationship", typeof(string));
            dt.Columns.Add("phone", typeof(string));
            dt.Columns.Add("adultPicture", typeof(string));
            dt.Columns.Add("realPicture", typeof(string));
            dt.Columns.Add("id", typeof(string));
            foreach (var record in recordList)
            {
                DataRow dr = dt.NewRow();
                dr["recordTime"] = CommonOperation.GetDateTimeFromTimeStamp(record.check_info.timestamp);
                dr["realPicture"] = record.check_info.record_url;
                if (dicRelationship.ContainsKey(record.check_info.card_no))
                {
                    Relationship r = dicRelationship[record.check_info.card_no];
                    dr["name"] = r.parent.name;
                    // Gender code 1 is shown as male and any other value as female.
                    dr["gender"] = r.parent.gender == 1 ? "男" : "女";
                    dr["card"] = r.card;
                    dr["relationship"] = r.relationship;
                    dr["phone"] = r.parent.phone;
                    dr["adultPicture"] = r.parent.portrait;
                    dr["id"] = r.parent.id;
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// Finds each record's employee by a linear search of Total.EmployeeList on employee_id.
        /// Records whose employee is not found are left out, and the relationship column is fixed
        /// to the employee label.
        /// </summary>
        private DataTable GetShowTable_Employee(List<CardRecord_bs> recordList)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("recordTime", typeof(string));
            dt.Columns.Add("name", typeof(string));
            dt.Columns.Add("gender", typeof(string));
            dt.Columns.Add("card", typeof(string));
            dt.Columns.Add("relationship", typeof(string));
            dt.Columns.Add("phone", typeof(string));
            dt.Columns.Add("adultPicture", typeof(string));
            dt.Columns.Add("realPicture", typeof(string));
            dt.Columns.Add("id", typeof(string));
            foreach (var record in recordList)
            {
                var infoList = Total.EmployeeList.Where(e => e.id == record.check_info.employee_id).ToList();
                if(infoList.Count > 0)
                {
                    DataRow dr = dt.NewRow();
                    dr["recordTime"] = CommonOperation.GetDateTimeFromTimeStamp(record.check_info.timestamp);
                    dr["realPicture"] = record.check_info.record_url;

                    dr["name"] = infoList[0].basic.name;
                    dr["gender"] = infoList[0].basic.gender == 1 ? "男" : "女";
                    dr["card"] = record.check_info.card_no;
                    dr["relationship"] = "职工";
                    dr["phone"] = infoList[0].basic.phone;
                    dr["adultPicture"] = infoList[0].basic.portrait;
                    dr["id"] = infoList[0].id;
                    dt.Rows.Add(dr);
                }
            }
            return dt;
        }
        /// <summary>
        /// Order matters here. The shared grid style is applied before dgvStudent's own selection
        /// colors override it, and the combo boxes are filled before any query can read their
        /// indexes. Binding cmbUserType and selecting index 0 runs
        /// cmbUserType_SelectedIndexChanged, which disables the phone and card boxes from the
        /// start.
        /// </summary>
        private void frmCardRecordQuery_Load(object sender, EventArgs e)
        {
            CommonOperation.SetDataGridStyle(dgvAdult);
            CommonOperation.SetDataGridStyle(dgvStudent);
            dgvStudent.DefaultCellStyle.SelectionBackColor = Color.FromArgb(246, 239, 229);
            dgvStudent.DefaultCellStyle.SelectionForeColor = Color.Black;
            InitUserType();
            InitCardStatus();
            InitPic();
            InitClassInfo();
            picTemp.Image = Resources.DefaultDisplayedPhoto;
            picStudent.Image = Resources.男孩头像;
            picAdult.Image = Resources.DefaultDisplayedPhoto;
        }

        private void InitPic()
        {
            picTitleRealtime.Image = Resources.title实时刷卡记录;
            picTitleCurrentPhoto.Image = Resources.title实时照片背景;
            picTitleOldPhoto.Image = Resources.title原始照片背景;
            picTitleCurrentPhoto.SizeMode = PictureBoxSizeMode.AutoSize;
            picTitleOldPhoto.SizeMode = PictureBoxSizeMode.AutoSize;
        }

        /// <summary>
        /// Inserts an item with class_id -1 at the front of the list taken from Total.ClassList and
        /// binds the list, so the first entry means no class filter. A failure is reported through
        /// MsgManager rather than thrown.
        /// </summary>
        private void InitClassInfo()
        {
            try
            {
                List<ClassInfo_ID> classInfolist = Total.ClassList;
                var allItem = new ClassInfo_ID();
                allItem.class_id = -1;
                allItem.name = "所有";
                classInfolist.Insert(0, allItem);
                this.cmbClass.DataSource = classInfolist;
                this.cmbClass.DisplayMember = "name";
                this.cmbClass.ValueMember = "class_id";
                this.cmbClass.SelectedIndex = 0;
            }
            catch (Exception e)
            {
                MsgManager.OnError(e.Message);
            }
        }

        /// <summary>
        /// The row order defines the indexes the rest of the form tests: 0 student, 1 parent, 2
        /// employee.
        /// </summary>
        private void InitUserType()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("SysNO", typeof(string));
            dt.Columns.Add("UserType", typeof(string));
            dt.Rows.Add("1", "学生");
            dt.Rows.Add("2", "家长");
            dt.Rows.Add("3", "员工");
            cmbUserType.DataSource = dt;
            cmbUserType.DisplayMember = "UserType";
            cmbUserType.ValueMember = "SysNO";
            cmbUserType.SelectedIndex = 0;
        }

        /// <summary>
        /// Index 0 is normal swipes and index 1 error swipes, matching the tests in btnQuery_Click
        /// and btnExcel_Click.
        /// </summary>
        private void InitCardStatus()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("SysNO", typeof(string));
            dt.Columns.Add("CardStatus", typeof(string));
            dt.Rows.Add("1", "正常刷卡");
            dt.Rows.Add("2", "错误刷卡");
            cmbCardStatus.DataSource = dt;
            cmbCardStatus.ValueMember = "SysNO";
            cmbCardStatus.DisplayMember = "CardStatus";
            cmbCardStatus.SelectedIndex = 0;
        }

        /// <summary>
        /// Paints every row part except Focus, so no focus rectangle is drawn around the current
        /// cell.
        /// </summary>
        private void dgvAdult_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            e.PaintParts = DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.SelectionBackground;
        }

        /// <summary>
        /// Same painting as the adult grid: no focus rectangle.
        /// </summary>
        private void dgvStudent_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            e.PaintParts = DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.SelectionBackground;
        }

        /// <summary>
        /// Reads the selected row's card and photo URLs, then looks the card up in dicRelationship
        /// to bind a one-row or empty table to dgvStudent. It replaces the adult and live photos
        /// with downloaded images, falling back to the default picture when a download returns
        /// null.
        /// </summary>
        private void dgvAdult_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvAdult.SelectedRows.Count > 0)
            {
                // DataRowView lookups by column name ignore case, so "AdultPicture" and
                // "RealPicture" reach the adultPicture and realPicture columns built by the table
                // builders.
                string cardNo = (dgvAdult.SelectedRows[0].DataBoundItem as DataRowView)["card"].ToString().Trim();
                
                string adultPicStaticUrl = (dgvAdult.SelectedRows[0].DataBoundItem as DataRowView)["AdultPicture"].ToString().Trim();
                string currentPicStaticUrl = (dgvAdult.SelectedRows[0].DataBoundItem as DataRowView)["RealPicture"].ToString().Trim();

                DataTable dt_student = new DataTable();
                dt_student.Columns.Add("name", typeof(string));
                dt_student.Columns.Add("gender", typeof(string));
                dt_student.Columns.Add("className", typeof(string));
                dt_student.Columns.Add("studentPicture", typeof(string));
                if (dicRelationship.ContainsKey(cardNo))
                {
                    Relationship r = dicRelationship[cardNo];
                    DataRow dr = dt_student.NewRow();
                    dr["name"] = r.child.name;
                    dr["gender"] = r.child.gender == 1 ? "男" : "女";
                    dr["className"] = r.child.class_name;
                    dr["studentPicture"] = r.child.portrait;
                    dt_student.Rows.Add(dr);
                }
                dgvStudent.DataSource = dt_student;

                // Each current image is disposed and cleared before it is replaced. picStudent is
                // cleared here too, because its image belongs to the previously selected row.
                if (picAdult.Image != null)
                {
                    picAdult.Image.Dispose();
                    picAdult.Image = null;
                }
                if (picTemp.Image != null)
                {
                    picTemp.Image.Dispose();
                    picTemp.Image = null;
                }
                if (picStudent.Image != null)
                {
                    picStudent.Image.Dispose();
                    picStudent.Image = null;
                }

                picAdult.Image = CommonOperation.DownloadPicture_Image(adultPicStaticUrl);
                picTemp.Image = CommonOperation.DownloadPicture_Image(currentPicStaticUrl);
                if (picAdult.Image == null)
                {
                    picAdult.Image = Resources.DefaultDisplayedPhoto;
                }
                if (picTemp.Image == null)
                {
                    picTemp.Image = Resources.DefaultDisplayedPhoto;
                }
                // Guarantees a picture even when the student grid ends up empty and
                // dgvStudent_SelectionChanged leaves picStudent unchanged.
                if (picStudent.Image == null)
                {
                    picStudent.Image = Resources.男孩头像;
                }
                // Called directly so the student photo is loaded for the row just bound to
                // dgvStudent.
                dgvStudent_SelectionChanged(null, null);
            }
        }

        /// <summary>
        /// Loads the selected student's photo. When nothing is selected or the download returns
        /// null, the boy avatar resource is shown instead.
        /// </summary>
        private void dgvStudent_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvStudent.SelectedRows.Count > 0)
            {
                string studentPicStaticUrl = (dgvStudent.SelectedRows[0].DataBoundItem as DataRowView)["studentPicture"].ToString().Trim();
                if (picStudent.Image != null)
                {
                    picStudent.Image.Dispose();
                    picStudent.Image = null;
                }

                picStudent.Image = CommonOperation.DownloadPicture_Image(studentPicStaticUrl);
            }
            if (picStudent.Image == null)
            {
                picStudent.Image = Resources.男孩头像;
            }
        }

        private void btnQuit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnUDisk_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Index 0 (students) clears and disables the card and phone boxes, so student queries
        /// filter only by name and class; other types enable both boxes.
        /// </summary>
        private void cmbUserType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbUserType.SelectedIndex == 0)
            {
                txtCardNumber.Text = string.Empty;
                txtMobilePhone.Text = string.Empty;
                txtCardNumber.Enabled = false;
                txtMobilePhone.Enabled = false;
            }
            else
            {
                txtCardNumber.Enabled = true;
                txtMobilePhone.Enabled = true;
            }
        }

        /// <summary>
        /// Exports a copy of the bound table, so renaming and removing columns does not disturb the
        /// grid. Employee rows skip the student lookup and keep empty student columns.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            try
            {
                var dt = dgvAdult.DataSource as DataTable;
                if (dt == null || dt.Rows.Count == 0)
                {
                    MsgManager.Warn("没有数据导出");
                    return;
                }
                dt = dt.Copy();
                dt.Columns.Add("StudentName", typeof(string));
                dt.Columns.Add("StudentSex", typeof(string));
                dt.Columns.Add("StudentID", typeof(string));
                dt.Columns.Add("ClassName", typeof(string));

                foreach (DataRow dr in dt.Rows)
                {
                    if (cmbUserType.SelectedIndex == 2)
                        continue;
                    var id = dr["id"].ToString().Trim();
                    // Finds relationships by the row's parent id and uses the first match. The
                    // student ID comes from the matching entry in Total.StudentList and is empty
                    // when there is no match or the entry has no ext.
                    var rL = Total.RelationshipList.Where(r => r.parent.id.ToString() == id).ToList();
                    if (rL.Count > 0)
                    {
                        var list = Total.StudentList.Where(s => s.basic.child_id == rL[0].child.child_id).ToList();

                        dr["StudentName"] = rL[0].child.name;
                        dr["StudentSex"] = rL[0].child.gender == 1 ? "男" : "女";
                        dr["StudentID"] = list.Count == 0 ? "" : list[0].ext == null ? "" : list[0].ext.student_id;
                        dr["ClassName"] = rL[0].child.class_name;
                    }
                }

                dt.Columns.Add("UserTypeName");
                foreach (DataRow dr in dt.Rows)
                {
                    // Error card status takes precedence, then employee; anything else is labeled
                    // as a parent.
                    dr["UserTypeName"] = cmbCardStatus.SelectedIndex == 1 ? "错卡" : cmbUserType.SelectedIndex == 2 ? "员工" : "家长";
                }
                // Column lookups ignore case, so "RecordTime" and "Relationship" rename the
                // recordTime and relationship columns. The card and id columns keep their original
                // names.
                dt.Columns["RecordTime"].ColumnName = "刷卡时间";
                dt.Columns["name"].ColumnName = "家长姓名";
                dt.Columns["gender"].ColumnName = "家长性别";
                dt.Columns["UserTypeName"].ColumnName = "类别";
                dt.Columns["Relationship"].ColumnName = "关系";
                dt.Columns["phone"].ColumnName = "手机";
                dt.Columns["StudentName"].ColumnName = "幼儿姓名";
                dt.Columns["StudentSex"].ColumnName = "幼儿性别";
                dt.Columns["StudentID"].ColumnName = "学号";
                dt.Columns["ClassName"].ColumnName = "班级";
                dt.Columns.Remove("AdultPicture");
                dt.Columns.Remove("RealPicture");
                ExcelOperation2.ExcelExportByDialog(dt, "出入记录");
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        /// <summary>
        /// When called from Dispose, releases the designer component container, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: creates the controls, sets their sizes and styles, and wires the event
        /// handlers used above. The grid columns bind by DataPropertyName to the columns built in
        /// GetShowTable_Student, GetShowTable_Employee and dgvAdult_SelectionChanged.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            this.dataGridViewColumn4 = new DataGridViewColumn();
            this.dataGridViewColumn2 = new DataGridViewColumn();
            this.dataGridViewColumn3 = new DataGridViewColumn();
            this.dataGridViewColumn1 = new DataGridViewColumn();
            this.groupBox1 = new GroupBox();
            this.btnExcel = new Button();
            this.label6 = new Label();
            this.label7 = new Label();
            this.cmbCardStatus = new ComboBox();
            this.dpEnd = new DateTimePicker();
            this.label5 = new Label();
            this.dpStart = new DateTimePicker();
            this.label2 = new Label();
            this.txtCardNumber = new TextBox();
            this.btnQuery = new Button();
            this.label3 = new Label();
            this.cmbUserType = new ComboBox();
            this.label1 = new Label();
            this.txtMobilePhone = new TextBox();
            this.label4 = new Label();
            this.txtName = new TextBox();
            this.btnUDisk = new Button();
            this.dataGridViewColumn13 = new DataGridViewColumn();
            this.dataGridViewColumn8 = new DataGridViewColumn();
            this.dataGridViewColumn11 = new DataGridViewColumn();
            this.dataGridViewColumn14 = new DataGridViewColumn();
            this.panel1 = new Panel();
            this.dataGridViewColumn6 = new DataGridViewColumn();
            this.dataGridViewColumn7 = new DataGridViewColumn();
            this.dataGridViewColumn10 = new DataGridViewColumn();
            this.dataGridViewColumn9 = new DataGridViewColumn();
            this.dataGridViewColumn5 = new DataGridViewColumn();
            this.dataGridViewColumn12 = new DataGridViewColumn();
            this.dataGridViewColumn15 = new DataGridViewColumn();
            this.panel2 = new Panel();
            this.picAdult = new PictureBox();
            this.picStudent = new PictureBox();
            this.picTemp = new PictureBox();
            this.picTitleCurrentPhoto = new PictureBox();
            this.picTitleOldPhoto = new PictureBox();
            this.panel3 = new Panel();
            this.dgvAdult = new DataGridView();
            this.Column9 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewTextBoxColumn();
            this.Column8 = new DataGridViewTextBoxColumn();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column12 = new DataGridViewTextBoxColumn();
            this.picTitleRealtime = new PictureBox();
            this.dgvStudent = new DataGridView();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            this.Column13 = new DataGridViewTextBoxColumn();
            this.label8 = new Label();
            this.cmbClass = new ComboBox();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAdult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStudent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTitleCurrentPhoto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTitleOldPhoto)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAdult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTitleRealtime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStudent)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewColumn4
            // 
            this.dataGridViewColumn4.DataPropertyName = "ClassName";
            this.dataGridViewColumn4.HeaderText = "班级";
            this.dataGridViewColumn4.Name = "dataGridViewColumn4";
            // 
            // dataGridViewColumn2
            // 
            this.dataGridViewColumn2.DataPropertyName = "Sex";
            this.dataGridViewColumn2.HeaderText = "性别";
            this.dataGridViewColumn2.Name = "dataGridViewColumn2";
            // 
            // dataGridViewColumn3
            // 
            this.dataGridViewColumn3.DataPropertyName = "ID";
            this.dataGridViewColumn3.HeaderText = "学号";
            this.dataGridViewColumn3.Name = "dataGridViewColumn3";
            // 
            // dataGridViewColumn1
            // 
            this.dataGridViewColumn1.DataPropertyName = "Name";
            this.dataGridViewColumn1.HeaderText = "姓名";
            this.dataGridViewColumn1.Name = "dataGridViewColumn1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.cmbClass);
            this.groupBox1.Controls.Add(this.btnExcel);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.cmbCardStatus);
            this.groupBox1.Controls.Add(this.dpEnd);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.dpStart);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtCardNumber);
            this.groupBox1.Controls.Add(this.btnQuery);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cmbUserType);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtMobilePhone);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(781, 72);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查询条件";
            // 
            // btnExcel
            // 
            this.btnExcel.Location = new Point(663, 40);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new Size(110, 23);
            this.btnExcel.TabIndex = 40;
            this.btnExcel.Text = "导出到Excel";
            this.btnExcel.UseVisualStyleBackColor = true;
            this.btnExcel.Click += new EventHandler(this.btnExcel_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(177, 19);
            this.label6.Name = "label6";
            this.label6.Size = new Size(41, 12);
            this.label6.TabIndex = 38;
            this.label6.Text = "时间止";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(340, 45);
            this.label7.Name = "label7";
            this.label7.Size = new Size(53, 12);
            this.label7.TabIndex = 36;
            this.label7.Text = "刷卡状态";
            this.label7.Visible = false;
            // 
            // cmbCardStatus
            // 
            this.cmbCardStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCardStatus.FormattingEnabled = true;
            this.cmbCardStatus.Location = new Point(393, 41);
            this.cmbCardStatus.Name = "cmbCardStatus";
            this.cmbCardStatus.Size = new Size(110, 20);
            this.cmbCardStatus.TabIndex = 35;
            this.cmbCardStatus.Visible = false;
            // 
            // dpEnd
            // 
            this.dpEnd.Location = new Point(224, 15);
            this.dpEnd.Name = "dpEnd";
            this.dpEnd.Size = new Size(110, 21);
            this.dpEnd.TabIndex = 37;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(6, 19);
            this.label5.Name = "label5";
            this.label5.Size = new Size(41, 12);
            this.label5.TabIndex = 31;
            this.label5.Text = "时间起";
            // 
            // dpStart
            // 
            this.dpStart.Location = new Point(53, 15);
            this.dpStart.Name = "dpStart";
            this.dpStart.Size = new Size(110, 21);
            this.dpStart.TabIndex = 29;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(6, 45);
            this.label2.Name = "label2";
            this.label2.Size = new Size(29, 12);
            this.label2.TabIndex = 28;
            this.label2.Text = "卡号";
            // 
            // txtCardNumber
            // 
            this.txtCardNumber.Location = new Point(53, 41);
            this.txtCardNumber.Name = "txtCardNumber";
            this.txtCardNumber.Size = new Size(110, 21);
            this.txtCardNumber.TabIndex = 27;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new Point(663, 14);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new Size(110, 23);
            this.btnQuery.TabIndex = 22;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(340, 19);
            this.label3.Name = "label3";
            this.label3.Size = new Size(53, 12);
            this.label3.TabIndex = 18;
            this.label3.Text = "类    别";
            // 
            // cmbUserType
            // 
            this.cmbUserType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbUserType.FormattingEnabled = true;
            this.cmbUserType.Location = new Point(393, 15);
            this.cmbUserType.Name = "cmbUserType";
            this.cmbUserType.Size = new Size(110, 20);
            this.cmbUserType.TabIndex = 17;
            this.cmbUserType.SelectedIndexChanged += new EventHandler(this.cmbUserType_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(178, 45);
            this.label1.Name = "label1";
            this.label1.Size = new Size(41, 12);
            this.label1.TabIndex = 14;
            this.label1.Text = "手  机";
            // 
            // txtMobilePhone
            // 
            this.txtMobilePhone.Location = new Point(224, 41);
            this.txtMobilePhone.Name = "txtMobilePhone";
            this.txtMobilePhone.Size = new Size(110, 21);
            this.txtMobilePhone.TabIndex = 13;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(511, 19);
            this.label4.Name = "label4";
            this.label4.Size = new Size(29, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "姓名";
            // 
            // txtName
            // 
            this.txtName.Location = new Point(547, 15);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(110, 21);
            this.txtName.TabIndex = 0;
            // 
            // btnUDisk
            // 
            this.btnUDisk.Location = new Point(573, 26);
            this.btnUDisk.Name = "btnUDisk";
            this.btnUDisk.Size = new Size(110, 23);
            this.btnUDisk.TabIndex = 34;
            this.btnUDisk.Text = "提取U盘出入记录";
            this.btnUDisk.UseVisualStyleBackColor = true;
            this.btnUDisk.Visible = false;
            this.btnUDisk.Click += new EventHandler(this.btnUDisk_Click);
            // 
            // dataGridViewColumn13
            // 
            this.dataGridViewColumn13.Name = "dataGridViewColumn13";
            // 
            // dataGridViewColumn8
            // 
            this.dataGridViewColumn8.DataPropertyName = "Address";
            this.dataGridViewColumn8.HeaderText = "家庭住址";
            this.dataGridViewColumn8.Name = "dataGridViewColumn8";
            // 
            // dataGridViewColumn11
            // 
            this.dataGridViewColumn11.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewColumn11.HeaderText = "";
            this.dataGridViewColumn11.Name = "dataGridViewColumn11";
            // 
            // dataGridViewColumn14
            // 
            this.dataGridViewColumn14.Name = "dataGridViewColumn14";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(781, 72);
            this.panel1.TabIndex = 10;
            // 
            // dataGridViewColumn6
            // 
            this.dataGridViewColumn6.DataPropertyName = "Birthday";
            this.dataGridViewColumn6.HeaderText = "生日";
            this.dataGridViewColumn6.Name = "dataGridViewColumn6";
            // 
            // dataGridViewColumn7
            // 
            this.dataGridViewColumn7.DataPropertyName = "InDate";
            this.dataGridViewColumn7.HeaderText = "入园日期";
            this.dataGridViewColumn7.Name = "dataGridViewColumn7";
            // 
            // dataGridViewColumn10
            // 
            this.dataGridViewColumn10.DataPropertyName = "SysNO";
            this.dataGridViewColumn10.HeaderText = "SysNO";
            this.dataGridViewColumn10.Name = "dataGridViewColumn10";
            this.dataGridViewColumn10.Visible = false;
            // 
            // dataGridViewColumn9
            // 
            this.dataGridViewColumn9.DataPropertyName = "HasRelation";
            this.dataGridViewColumn9.HeaderText = "已关联家长";
            this.dataGridViewColumn9.Name = "dataGridViewColumn9";
            // 
            // dataGridViewColumn5
            // 
            this.dataGridViewColumn5.DataPropertyName = "Type";
            this.dataGridViewColumn5.HeaderText = "类型";
            this.dataGridViewColumn5.Name = "dataGridViewColumn5";
            // 
            // dataGridViewColumn12
            // 
            this.dataGridViewColumn12.Name = "dataGridViewColumn12";
            // 
            // dataGridViewColumn15
            // 
            this.dataGridViewColumn15.Name = "dataGridViewColumn15";
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.White;
            this.panel2.Controls.Add(this.picAdult);
            this.panel2.Controls.Add(this.picStudent);
            this.panel2.Controls.Add(this.picTemp);
            this.panel2.Controls.Add(this.picTitleCurrentPhoto);
            this.panel2.Controls.Add(this.picTitleOldPhoto);
            this.panel2.Controls.Add(this.btnUDisk);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 72);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(781, 190);
            this.panel2.TabIndex = 12;
            // 
            // picAdult
            // 
            this.picAdult.BorderStyle = BorderStyle.Fixed3D;
            this.picAdult.Location = new Point(204, 43);
            this.picAdult.Name = "picAdult";
            this.picAdult.Size = new Size(133, 133);
            this.picAdult.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picAdult.TabIndex = 17;
            this.picAdult.TabStop = false;
            // 
            // picStudent
            // 
            this.picStudent.BorderStyle = BorderStyle.Fixed3D;
            this.picStudent.Location = new Point(383, 43);
            this.picStudent.Name = "picStudent";
            this.picStudent.Size = new Size(133, 133);
            this.picStudent.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picStudent.TabIndex = 16;
            this.picStudent.TabStop = false;
            // 
            // picTemp
            // 
            this.picTemp.BorderStyle = BorderStyle.Fixed3D;
            this.picTemp.Location = new Point(19, 43);
            this.picTemp.Name = "picTemp";
            this.picTemp.Size = new Size(133, 133);
            this.picTemp.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picTemp.TabIndex = 15;
            this.picTemp.TabStop = false;
            // 
            // picTitleCurrentPhoto
            // 
            this.picTitleCurrentPhoto.Location = new Point(3, 3);
            this.picTitleCurrentPhoto.Name = "picTitleCurrentPhoto";
            this.picTitleCurrentPhoto.Size = new Size(163, 181);
            this.picTitleCurrentPhoto.TabIndex = 13;
            this.picTitleCurrentPhoto.TabStop = false;
            // 
            // picTitleOldPhoto
            // 
            this.picTitleOldPhoto.Location = new Point(172, 3);
            this.picTitleOldPhoto.Name = "picTitleOldPhoto";
            this.picTitleOldPhoto.Size = new Size(366, 181);
            this.picTitleOldPhoto.TabIndex = 14;
            this.picTitleOldPhoto.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dgvAdult);
            this.panel3.Controls.Add(this.picTitleRealtime);
            this.panel3.Controls.Add(this.dgvStudent);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(0, 262);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(781, 296);
            this.panel3.TabIndex = 13;
            // 
            // dgvAdult
            // 
            this.dgvAdult.AllowUserToAddRows = false;
            this.dgvAdult.AllowUserToDeleteRows = false;
            this.dgvAdult.AllowUserToResizeColumns = false;
            this.dgvAdult.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.White;
            this.dgvAdult.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dgvAdult.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvAdult.ColumnHeadersHeight = 20;
            this.dgvAdult.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAdult.Columns.AddRange(new DataGridViewColumn[] {
            this.Column9,
            this.Column5,
            this.Column6,
            this.Column2,
            this.Column7,
            this.Column8,
            this.Column1,
            this.Column12});
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.dgvAdult.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvAdult.Location = new Point(3, 35);
            this.dgvAdult.MultiSelect = false;
            this.dgvAdult.Name = "dgvAdult";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.dgvAdult.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvAdult.RowHeadersVisible = false;
            this.dgvAdult.RowTemplate.Height = 23;
            this.dgvAdult.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvAdult.Size = new Size(544, 257);
            this.dgvAdult.TabIndex = 14;
            this.dgvAdult.VirtualMode = true;
            this.dgvAdult.RowPrePaint += new DataGridViewRowPrePaintEventHandler(this.dgvAdult_RowPrePaint);
            this.dgvAdult.SelectionChanged += new EventHandler(this.dgvAdult_SelectionChanged);
            // 
            // Column9
            // 
            this.Column9.DataPropertyName = "RecordTime";
            dataGridViewCellStyle5.Format = "G";
            dataGridViewCellStyle5.NullValue = null;
            this.Column9.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column9.HeaderText = "刷卡时间";
            this.Column9.MinimumWidth = 120;
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Width = 120;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "name";
            this.Column5.HeaderText = "姓名";
            this.Column5.MinimumWidth = 65;
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 65;
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "gender";
            this.Column6.HeaderText = "性别";
            this.Column6.MinimumWidth = 35;
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 35;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "card";
            this.Column2.HeaderText = "卡号";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "RelationShip";
            this.Column7.HeaderText = "关系";
            this.Column7.MinimumWidth = 45;
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 45;
            // 
            // Column8
            // 
            this.Column8.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column8.DataPropertyName = "phone";
            this.Column8.HeaderText = "手机";
            this.Column8.MinimumWidth = 80;
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "AdultPicture";
            this.Column1.HeaderText = "AdultPicture";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Visible = false;
            // 
            // Column12
            // 
            this.Column12.DataPropertyName = "RealPicture";
            this.Column12.HeaderText = "RealPicture";
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            this.Column12.Visible = false;
            // 
            // picTitleRealtime
            // 
            this.picTitleRealtime.Location = new Point(3, 0);
            this.picTitleRealtime.Name = "picTitleRealtime";
            this.picTitleRealtime.Size = new Size(153, 30);
            this.picTitleRealtime.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picTitleRealtime.TabIndex = 16;
            this.picTitleRealtime.TabStop = false;
            // 
            // dgvStudent
            // 
            this.dgvStudent.AllowUserToAddRows = false;
            this.dgvStudent.AllowUserToDeleteRows = false;
            this.dgvStudent.AllowUserToResizeColumns = false;
            this.dgvStudent.AllowUserToResizeRows = false;
            dataGridViewCellStyle6.BackColor = Color.White;
            this.dgvStudent.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = SystemColors.Control;
            dataGridViewCellStyle7.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
            this.dgvStudent.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvStudent.ColumnHeadersHeight = 20;
            this.dgvStudent.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvStudent.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn4,
            this.Column13});
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = SystemColors.Window;
            dataGridViewCellStyle8.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.False;
            this.dgvStudent.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgvStudent.Location = new Point(553, 35);
            this.dgvStudent.MultiSelect = false;
            this.dgvStudent.Name = "dgvStudent";
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = SystemColors.Control;
            dataGridViewCellStyle9.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle9.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = DataGridViewTriState.True;
            this.dgvStudent.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvStudent.RowHeadersVisible = false;
            this.dgvStudent.RowTemplate.Height = 23;
            this.dgvStudent.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvStudent.Size = new Size(225, 257);
            this.dgvStudent.TabIndex = 15;
            this.dgvStudent.VirtualMode = true;
            this.dgvStudent.RowPrePaint += new DataGridViewRowPrePaintEventHandler(this.dgvStudent_RowPrePaint);
            this.dgvStudent.SelectionChanged += new EventHandler(this.dgvStudent_SelectionChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "name";
            this.dataGridViewTextBoxColumn1.HeaderText = "幼儿姓名";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 60;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 60;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "gender";
            this.dataGridViewTextBoxColumn2.HeaderText = "性别";
            this.dataGridViewTextBoxColumn2.MinimumWidth = 35;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 35;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn4.DataPropertyName = "ClassName";
            this.dataGridViewTextBoxColumn4.HeaderText = "班级";
            this.dataGridViewTextBoxColumn4.MinimumWidth = 65;
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // Column13
            // 
            this.Column13.DataPropertyName = "StudentPicture";
            this.Column13.HeaderText = "StudentPicture";
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            this.Column13.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(511, 45);
            this.label8.Name = "label8";
            this.label8.Size = new Size(29, 12);
            this.label8.TabIndex = 42;
            this.label8.Text = "班级";
            // 
            // cmbClass
            // 
            this.cmbClass.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbClass.FormattingEnabled = true;
            this.cmbClass.Location = new Point(547, 41);
            this.cmbClass.Name = "cmbClass";
            this.cmbClass.Size = new Size(110, 20);
            this.cmbClass.TabIndex = 41;
            // 
            // frmCardRecordQuery
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(781, 558);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "frmCardRecordQuery";
            this.Text = "出入记录查询";
            this.Load += new EventHandler(this.frmCardRecordQuery_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAdult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStudent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTitleCurrentPhoto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTitleOldPhoto)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAdult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTitleRealtime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStudent)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
