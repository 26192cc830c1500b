/*
 * Lets a user create or edit a work shift: its name, start and end time, whether it ends on the
 * same day or the next, and a calendar of per-date exceptions. On load the combo boxes are filled
 * first; in edit mode the given WorkShift is then copied into the controls and its dates are
 * painted on the calendar. The calendar paints weekdays green and weekends red by default, and
 * each click flips a day's colour, recording it in htCheckDates only when it departs from that
 * default. Saving builds a new WorkShift from the controls and htCheckDates, validates it, inserts
 * it and, when editing, deletes the old shift by id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using VELLENO.Common;
using Interface;
using SimServer;
using Interface.Persistence;
using VELLENO.Common.CommonForm;
using System.Collections;

namespace DALDEFEN.ClientBiz.Attendance
{
    /// <summary>
    /// On a successful save it sets DialogResult to OK before closing, so a caller can tell a save
    /// from a plain close.
    /// </summary>
    public class frmWorkCheckSetDetail : BaseForm
    {
        private IContainer components = null;
        private DataGridViewColumn dataGridViewColumn8;
        private GroupBox groupBox1;
        private Label label7;
        private Label label5;
        private Label label3;
        private DataGridViewColumn dataGridViewColumn7;
        private DataGridViewColumn dataGridViewColumn15;
        private DataGridViewColumn dataGridViewColumn6;
        private DataGridViewColumn dataGridViewColumn10;
        private DataGridViewColumn dataGridViewColumn5;
        private DataGridViewColumn dataGridViewColumn4;
        private DataGridViewColumn dataGridViewColumn9;
        private DataGridViewColumn dataGridViewColumn3;
        private DataGridViewColumn dataGridViewColumn2;
        private Pabo.Calendar.MonthCalendar mcUI;
        private Panel panel1;
        private System.Windows.Forms.Button btnAddNew;
        private DataGridViewColumn dataGridViewColumn1;
        private DataGridViewColumn dataGridViewColumn14;
        private DataGridViewColumn dataGridViewColumn13;
        private DataGridViewColumn dataGridViewColumn12;
        private DataGridViewColumn dataGridViewColumn11;
        private GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtWorkCheckName;
        private System.Windows.Forms.ComboBox cmbDayTurn;
        private System.Windows.Forms.ComboBox cmbEndMin;
        private System.Windows.Forms.ComboBox cmbEndHour;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbStartMin;
        private System.Windows.Forms.ComboBox cmbStartHour;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private Panel panel2;
        private Label label8;
        private System.Windows.Forms.ComboBox cmbUserType;
        /// <summary>
        /// Selects the mode: true creates a new shift, false edits oldWorkShift; the parameterless
        /// constructor leaves it true.
        /// </summary>
        private bool IsAdd = true;
        /// <summary>
        /// The shift being edited; when non-null, save copies its UserList onto the new shift and
        /// deletes it by id after the insert.
        /// </summary>
        private WorkShift oldWorkShift = null;
        /// <summary>
        /// Date overrides keyed by date string; values are "1" for a weekend day marked working,
        /// "-1" for a weekday marked off, or the stored shift_status when loaded for editing. Save
        /// turns each entry into one WorkShift_Date.
        /// </summary>
        private Hashtable htCheckDates = new Hashtable();

        public frmWorkCheckSetDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Edit mode needs IsAdd false and a non-null shift; Load shows an error and closes the
        /// form when shift is null.
        /// </summary>
        public frmWorkCheckSetDetail(bool IsAdd, WorkShift shift)
        {
            InitializeComponent();
            this.IsAdd = IsAdd;
            oldWorkShift = shift;
        }

        /// <summary>
        /// The combo boxes are filled before SetInfoWhenEdit runs, because that method selects
        /// items by index and by value and cannot do so on empty lists.
        /// </summary>
        private void frmAddNewWorkCheckSet_Load(object sender, EventArgs e)
        {
            InitUserType();
            InitTime();
            InitDayTurn();
            mcUI.SelectDate(System.DateTime.Now);
            mcUI.FirstDayOfWeek = 2;
            if (!IsAdd)
            {
                if (oldWorkShift != null)
                {
                    SetInfoWhenEdit(oldWorkShift);
                    this.Text = "编辑班次";
                    this.btnAddNew.Text = "确认修改";
                }
                else
                {
                    MsgManager.Error("错误的班次数据");
                    this.Close();
                }
            }
            else
            {
                this.Text = "新增班次";
                this.btnAddNew.Text = "添加";
            }

        }

        /// <summary>
        /// 当修改考勤班次时，加载信息
        /// </summary>
        /// <param name="shift"></param>
        private void SetInfoWhenEdit(WorkShift shift)
        {
            // Times are stored as "HH:mm"; since InitTime adds hours 0–23 and minutes 0–59 in
            // order, each parsed number equals its item index, e.g. "08:30" selects hour index 8
            // and minute index 30.
            string[] timeArray1 = shift.start_time.Split(':');
            string[] timeArray2 = shift.end_time.Split(':');

            this.txtWorkCheckName.Text = shift.shift_name;
            this.cmbStartHour.SelectedIndex = int.Parse(timeArray1[0]);
            this.cmbStartMin.SelectedIndex = int.Parse(timeArray1[1]);
            this.cmbEndHour.SelectedIndex = int.Parse(timeArray2[0]);
            this.cmbEndMin.SelectedIndex = int.Parse(timeArray2[1]);
            // Matches the "1"/"0" string values bound in InitDayTurn.
            this.cmbDayTurn.SelectedValue = shift.is_same_day.ToString();

            foreach (WorkShift_Date date in shift.DateList)
            {
                DateTime day = Convert.ToDateTime(date.date);
                long status = date.shift_status;
                Pabo.Calendar.DateItem info = new Pabo.Calendar.DateItem();
                info.Date = day;
                // Status 1 paints the day green as a working day; any other status paints it red.
                if (status == 1)
                {
                    info.BackColor1 = Color.Green;
                }
                else
                {
                    info.BackColor1 = Color.Red;
                }
                // Removing first keeps a single DateItem per day, which DayClick relies on when it
                // reads dateItem[0].
                this.mcUI.RemoveDateInfo(day);
                this.mcUI.AddDateInfo(info);
                // Kept as the original long value; save converts it back through ToString and
                // long.Parse.
                htCheckDates[date.date] = date.shift_status;
            }
        }

        private void InitUserType()
        {
            DataTable table = new DataTable();
            table.Columns.Add("SysNO", typeof(string));
            table.Columns.Add("UserType", typeof(string));
            // Bound values are the strings "3" and "1"; the list starts on the first row.
            table.Rows.Add("3", "员工");
            table.Rows.Add("1", "学生");
            cmbUserType.DataSource = table;
            cmbUserType.DisplayMember = "UserType";
            cmbUserType.ValueMember = "SysNO";
            cmbUserType.SelectedIndex = 0;
        }

        private void InitTime()
        {
            // Two-digit padding lets the selected texts join directly into "HH:mm" on save.
            for(int i = 0; i < 24; i++)
            {
                cmbStartHour.Items.Add(i.ToString().PadLeft(2, '0'));
                cmbEndHour.Items.Add(i.ToString().PadLeft(2, '0'));
            }

            for (int i = 0; i < 60; i++)
            {
                cmbStartMin.Items.Add(i.ToString().PadLeft(2,'0'));
                cmbEndMin.Items.Add(i.ToString().PadLeft(2, '0'));
            }

            // The default shift runs from 08:00 to 17:00.
            cmbStartHour.SelectedIndex = 8;
            cmbStartMin.SelectedIndex = 0;
            cmbEndHour.SelectedIndex = 17;
            cmbEndMin.SelectedIndex = 0;
        }

        private void InitDayTurn()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("SysNO", typeof(string));
            dt.Columns.Add("DayTurn", typeof(string));
            // Value "1" means the shift ends on the same day and "0" on the next; only "1"
            // triggers the start-before-end check on save.
            dt.Rows.Add("1", "当日");
            dt.Rows.Add("0", "隔日");
            this.cmbDayTurn.DataSource = dt;
            this.cmbDayTurn.DisplayMember = "DayTurn";
            this.cmbDayTurn.ValueMember = "SysNO";
            this.cmbDayTurn.SelectedIndex = 0;
        }

        /// <summary>
        /// Called for each day drawn; only a day with no DateItem yet gets the default colour, red
        /// for Saturday or Sunday and green otherwise, so days set by editing or clicking keep
        /// their colour.
        /// </summary>
        private void mcUI_DayQueryInfo(object sender, Pabo.Calendar.DayQueryInfoEventArgs e)
        {
            if (mcUI.Dates.DateInfo(e.Date).Length == 0)
            {
                Pabo.Calendar.DateItem info = new Pabo.Calendar.DateItem();
                info.Date = e.Date;
                if(e.Date.DayOfWeek == DayOfWeek.Saturday || e.Date.DayOfWeek == DayOfWeek.Sunday)
                {
                    info.BackColor1 = Color.Red;
                }
                else
                {
                    info.BackColor1 = Color.Green;
                }
                mcUI.AddDateInfo(info);
                e.OwnerDraw = true;
            }
        }

        /// <summary>
        /// Flips a day between green (working) and red (off); a day with no DateItem yet becomes
        /// green. The new item replaces any existing one.
        /// </summary>
        private void mcUI_DayClick(object sender, Pabo.Calendar.DayClickEventArgs e)
        {
            DateTime date = Convert.ToDateTime(e.Date);
            // Keys written by clicks use the "yyyy-MM-dd" format.
            string strDate = date.ToString("yyyy-MM-dd");
            Pabo.Calendar.DateItem info = new Pabo.Calendar.DateItem();
            info.Date = date;
            Pabo.Calendar.DateItem[] dateItem = mcUI.Dates.DateInfo(date);
            if (dateItem.Length > 0)
            {
                if (dateItem[0].BackColor1 == Color.Red)
                    info.BackColor1 = Color.Green;
                else
                    info.BackColor1 = Color.Red;
            }
            else
            {
                info.BackColor1 = Color.Green;
            }
            mcUI.RemoveDateInfo(info.Date);
            mcUI.AddDateInfo(info);
            // Only a departure from the weekday/weekend default is kept: clicking a red Saturday
            // turns it green and stores "1", clicking it again turns it red and removes the key; a
            // weekday turned red stores "-1".
            if (date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday)
            {
                if (info.BackColor1 == Color.Green)
                {
                    htCheckDates[strDate] = "1";
                }
                else
                {
                    htCheckDates.Remove(strDate);
                }
            }
            else
            {
                if (info.BackColor1 == Color.Red)
                {
                    htCheckDates[strDate] = "-1";
                }
                else
                {
                    htCheckDates.Remove(strDate);
                }
            }
        }

        /// <summary>
        /// Builds the shift from the controls first and validates afterwards; a failed check
        /// returns with the form open and nothing saved.
        /// </summary>
        private void btnAddNew_Click(object sender, EventArgs e)
        {
            try
            {
                WorkShift shift = new WorkShift();
                shift.shift_name = txtWorkCheckName.Text.Trim();
                shift.start_time = cmbStartHour.Text + ":" + cmbStartMin.Text;
                shift.end_time = cmbEndHour.Text + ":" + cmbEndMin.Text;
                shift.is_same_day = long.Parse(cmbDayTurn.SelectedValue.ToString());
                // With no overrides, DateList is not assigned here.
                if (htCheckDates.Count > 0)
                {
                    shift.DateList = new List<WorkShift_Date>();
                    foreach (string key in htCheckDates.Keys)
                    {
                        WorkShift_Date wsDate = new WorkShift_Date();
                        wsDate.date = key;
                        wsDate.shift_status = long.Parse(htCheckDates[key].ToString());
                        shift.DateList.Add(wsDate);
                    }
                }

                if (oldWorkShift != null)
                {
                    // Carries the users of the edited shift over, since the new record takes the
                    // old one's place.
                    shift.UserList = oldWorkShift.UserList;
                }
                // The name was trimmed, so an entry of only spaces is rejected too.
                if (shift.shift_name == string.Empty)
                {
                    MsgManager.Warn("班次名称不能为空，请重新输入");
                    txtWorkCheckName.Focus();
                    txtWorkCheckName.SelectAll();
                    return;
                }
                // For same-day shifts both times parse as times on the current date, e.g. start
                // 18:00 and end 09:00 is rejected while equal times pass; next-day shifts skip
                // this check.
                if (shift.is_same_day == 1)
                {
                    DateTime startDate = DateTime.Parse(shift.start_time);
                    DateTime enddate = DateTime.Parse(shift.end_time);
                    if (startDate > enddate)
                    {
                        MsgManager.Warn("当日的考勤，开始时间不能晚于结束时间");
                        return;
                    }
                }
                // An edit is done as an insert of the new shift followed by a delete of the old
                // one, so a failed insert leaves the old shift stored.
                shift.IgnoreList.Add("id");
                shift.IgnoreList.Add("UserList");
                shift.IgnoreList.Add("DateList");
                WorkCheckSetManager.Insert(shift);
                if (oldWorkShift != null)
                {
                    // Reached only after Insert returned without throwing.
                    WorkCheckSetManager.Delete(oldWorkShift.id.ToString());
                }
                MessageBox.Show("操作成功");
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // Any exception from parsing, Insert or Delete is shown as a message and the form
                // stays open; if Delete throws after Insert succeeded, the new shift is already
                // stored.
                MsgManager.OnError(ex.Message);
            }
        }

        /// <summary>
        /// Releases the designer component container together with the form.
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
        /// Lays out three docked areas, a top panel with the shift details, the calendar filling
        /// the middle and a bottom panel with the save button, and wires the Load, calendar
        /// DayQueryInfo and DayClick, and button Click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridViewColumn8 = new System.Windows.Forms.DataGridViewColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbUserType = new System.Windows.Forms.ComboBox();
            this.cmbDayTurn = new System.Windows.Forms.ComboBox();
            this.cmbEndMin = new System.Windows.Forms.ComboBox();
            this.cmbEndHour = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbStartMin = new System.Windows.Forms.ComboBox();
            this.cmbStartHour = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtWorkCheckName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dataGridViewColumn7 = new System.Windows.Forms.DataGridViewColumn();
            this.dataGridViewColumn15 = new System.Windows.Forms.DataGridViewColumn();
            this.dataGridViewColumn6 = new System.Windows.Forms.DataGridViewColumn();
            this.dataGridViewColumn10 = new System.Windows.Forms.DataGridViewColumn();
            this.dataGridViewColumn5 = new System.Windows.Forms.DataGridViewColumn();
            this.dataGridViewColumn4 = new System.Windows.Forms.DataGridViewColumn();
            this.dataGridViewColumn9 = new System.Windows.Forms.DataGridViewColumn();
            this.dataGridViewColumn3 = new System.Windows.Forms.DataGridViewColumn();
            this.dataGridViewColumn2 = new System.Windows.Forms.DataGridViewColumn();
            this.mcUI = new Pabo.Calendar.MonthCalendar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAddNew = new System.Windows.Forms.Button();
            this.dataGridViewColumn1 = new System.Windows.Forms.DataGridViewColumn();
            this.dataGridViewColumn14 = new System.Windows.Forms.DataGridViewColumn();
            this.dataGridViewColumn13 = new System.Windows.Forms.DataGridViewColumn();
            this.dataGridViewColumn12 = new System.Windows.Forms.DataGridViewColumn();
            this.dataGridViewColumn11 = new System.Windows.Forms.DataGridViewColumn();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewColumn8
            // 
            this.dataGridViewColumn8.DataPropertyName = "Address";
            this.dataGridViewColumn8.HeaderText = "家庭住址";
            this.dataGridViewColumn8.Name = "dataGridViewColumn8";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.cmbUserType);
            this.groupBox1.Controls.Add(this.cmbDayTurn);
            this.groupBox1.Controls.Add(this.cmbEndMin);
            this.groupBox1.Controls.Add(this.cmbEndHour);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmbStartMin);
            this.groupBox1.Controls.Add(this.cmbStartHour);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.txtWorkCheckName);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(482, 78);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "班次详情";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(257, 22);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 119;
            this.label8.Text = "人    员";
            this.label8.Visible = false;
            // 
            // cmbUserType
            // 
            this.cmbUserType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUserType.FormattingEnabled = true;
            this.cmbUserType.Location = new System.Drawing.Point(316, 18);
            this.cmbUserType.Name = "cmbUserType";
            this.cmbUserType.Size = new System.Drawing.Size(126, 20);
            this.cmbUserType.TabIndex = 118;
            this.cmbUserType.Visible = false;
            // 
            // cmbDayTurn
            // 
            this.cmbDayTurn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDayTurn.FormattingEnabled = true;
            this.cmbDayTurn.Location = new System.Drawing.Point(257, 44);
            this.cmbDayTurn.Name = "cmbDayTurn";
            this.cmbDayTurn.Size = new System.Drawing.Size(52, 20);
            this.cmbDayTurn.TabIndex = 117;
            // 
            // cmbEndMin
            // 
            this.cmbEndMin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEndMin.FormattingEnabled = true;
            this.cmbEndMin.Location = new System.Drawing.Point(390, 44);
            this.cmbEndMin.Name = "cmbEndMin";
            this.cmbEndMin.Size = new System.Drawing.Size(52, 20);
            this.cmbEndMin.TabIndex = 116;
            // 
            // cmbEndHour
            // 
            this.cmbEndHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEndHour.FormattingEnabled = true;
            this.cmbEndHour.Location = new System.Drawing.Point(317, 44);
            this.cmbEndHour.Name = "cmbEndHour";
            this.cmbEndHour.Size = new System.Drawing.Size(52, 20);
            this.cmbEndHour.TabIndex = 115;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(448, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 114;
            this.label1.Text = "分";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(374, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 113;
            this.label2.Text = "时";
            // 
            // cmbStartMin
            // 
            this.cmbStartMin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStartMin.FormattingEnabled = true;
            this.cmbStartMin.Location = new System.Drawing.Point(138, 44);
            this.cmbStartMin.Name = "cmbStartMin";
            this.cmbStartMin.Size = new System.Drawing.Size(52, 20);
            this.cmbStartMin.TabIndex = 112;
            // 
            // cmbStartHour
            // 
            this.cmbStartHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStartHour.FormattingEnabled = true;
            this.cmbStartHour.Location = new System.Drawing.Point(65, 44);
            this.cmbStartHour.Name = "cmbStartHour";
            this.cmbStartHour.Size = new System.Drawing.Size(52, 20);
            this.cmbStartHour.TabIndex = 111;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(195, 48);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 12);
            this.label9.TabIndex = 110;
            this.label9.Text = "分";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(122, 48);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(17, 12);
            this.label10.TabIndex = 109;
            this.label10.Text = "时";
            // 
            // txtWorkCheckName
            // 
            this.txtWorkCheckName.Location = new System.Drawing.Point(65, 18);
            this.txtWorkCheckName.Name = "txtWorkCheckName";
            this.txtWorkCheckName.Size = new System.Drawing.Size(185, 21);
            this.txtWorkCheckName.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(218, 48);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(23, 12);
            this.label7.TabIndex = 99;
            this.label7.Text = "---";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 20;
            this.label5.Text = "考勤时间";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 18;
            this.label3.Text = "班次名称";
            // 
            // dataGridViewColumn7
            // 
            this.dataGridViewColumn7.DataPropertyName = "InDate";
            this.dataGridViewColumn7.HeaderText = "入园日期";
            this.dataGridViewColumn7.Name = "dataGridViewColumn7";
            // 
            // dataGridViewColumn15
            // 
            this.dataGridViewColumn15.Name = "dataGridViewColumn15";
            // 
            // dataGridViewColumn6
            // 
            this.dataGridViewColumn6.DataPropertyName = "Birthday";
            this.dataGridViewColumn6.HeaderText = "生日";
            this.dataGridViewColumn6.Name = "dataGridViewColumn6";
            // 
            // dataGridViewColumn10
            // 
            this.dataGridViewColumn10.DataPropertyName = "SysNO";
            this.dataGridViewColumn10.HeaderText = "SysNO";
            this.dataGridViewColumn10.Name = "dataGridViewColumn10";
            this.dataGridViewColumn10.Visible = false;
            // 
            // dataGridViewColumn5
            // 
            this.dataGridViewColumn5.DataPropertyName = "Type";
            this.dataGridViewColumn5.HeaderText = "类型";
            this.dataGridViewColumn5.Name = "dataGridViewColumn5";
            // 
            // dataGridViewColumn4
            // 
            this.dataGridViewColumn4.DataPropertyName = "ClassName";
            this.dataGridViewColumn4.HeaderText = "班级";
            this.dataGridViewColumn4.Name = "dataGridViewColumn4";
            // 
            // dataGridViewColumn9
            // 
            this.dataGridViewColumn9.DataPropertyName = "HasRelation";
            this.dataGridViewColumn9.HeaderText = "已关联家长";
            this.dataGridViewColumn9.Name = "dataGridViewColumn9";
            // 
            // dataGridViewColumn3
            // 
            this.dataGridViewColumn3.DataPropertyName = "ID";
            this.dataGridViewColumn3.HeaderText = "学号";
            this.dataGridViewColumn3.Name = "dataGridViewColumn3";
            // 
            // dataGridViewColumn2
            // 
            this.dataGridViewColumn2.DataPropertyName = "Sex";
            this.dataGridViewColumn2.HeaderText = "性别";
            this.dataGridViewColumn2.Name = "dataGridViewColumn2";
            // 
            // mcUI
            // 
            this.mcUI.ActiveMonth.Month = 1;
            this.mcUI.ActiveMonth.Year = 2011;
            this.mcUI.Culture = new System.Globalization.CultureInfo("zh-CN");
            this.mcUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcUI.Footer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mcUI.Header.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mcUI.Header.TextColor = System.Drawing.Color.White;
            this.mcUI.ImageList = null;
            this.mcUI.Location = new System.Drawing.Point(3, 17);
            this.mcUI.MaxDate = System.DateTime.MaxValue;
            this.mcUI.MinDate = new System.DateTime(2001, 1, 11, 1, 22, 44, 437);
            this.mcUI.Month.BackgroundImage = null;
            this.mcUI.Month.DateFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.mcUI.Month.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.mcUI.Name = "mcUI";
            this.mcUI.SelectButton = System.Windows.Forms.MouseButtons.None;
            this.mcUI.SelectionMode = Pabo.Calendar.mcSelectionMode.One;
            this.mcUI.SelectTrailingDates = false;
            this.mcUI.ShowFooter = false;
            this.mcUI.ShowTrailingDates = false;
            this.mcUI.Size = new System.Drawing.Size(476, 278);
            this.mcUI.TabIndex = 28;
            this.mcUI.Weekdays.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.mcUI.Weeknumbers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.mcUI.DayQueryInfo += new Pabo.Calendar.DayQueryInfoEventHandler(this.mcUI_DayQueryInfo);
            this.mcUI.DayClick += new Pabo.Calendar.DayClickEventHandler(this.mcUI_DayClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(482, 78);
            this.panel1.TabIndex = 30;
            // 
            // btnAddNew
            // 
            this.btnAddNew.Location = new System.Drawing.Point(209, 18);
            this.btnAddNew.Name = "btnAddNew";
            this.btnAddNew.Size = new System.Drawing.Size(70, 23);
            this.btnAddNew.TabIndex = 16;
            this.btnAddNew.Text = "新增";
            this.btnAddNew.UseVisualStyleBackColor = true;
            this.btnAddNew.Click += new System.EventHandler(this.btnAddNew_Click);
            // 
            // dataGridViewColumn1
            // 
            this.dataGridViewColumn1.DataPropertyName = "Name";
            this.dataGridViewColumn1.HeaderText = "姓名";
            this.dataGridViewColumn1.Name = "dataGridViewColumn1";
            // 
            // dataGridViewColumn14
            // 
            this.dataGridViewColumn14.Name = "dataGridViewColumn14";
            // 
            // dataGridViewColumn13
            // 
            this.dataGridViewColumn13.Name = "dataGridViewColumn13";
            // 
            // dataGridViewColumn12
            // 
            this.dataGridViewColumn12.Name = "dataGridViewColumn12";
            // 
            // dataGridViewColumn11
            // 
            this.dataGridViewColumn11.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewColumn11.HeaderText = "";
            this.dataGridViewColumn11.Name = "dataGridViewColumn11";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.mcUI);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0, 78);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(482, 298);
            this.groupBox3.TabIndex = 31;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "考勤日期";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnAddNew);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 376);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(482, 53);
            this.panel2.TabIndex = 32;
            // 
            // frmWorkCheckSetDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(482, 429);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "frmWorkCheckSetDetail";
            this.Text = "新增班次";
            this.Load += new System.EventHandler(this.frmAddNewWorkCheckSet_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
