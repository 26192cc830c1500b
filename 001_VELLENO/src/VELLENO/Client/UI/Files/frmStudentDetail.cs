/*
 * Builds, in code, the form that adds or edits one pupil with its parent links, and saves them in
 * two stages. Load fills the combos. When editing, it copies the pupil and its links into the
 * controls and tags each link row with its Relationship. btnSave_Click first checks the pupil and
 * every untagged grid row with CheckStudent and CheckParent. It then creates a parent through
 * InsertParent for each untagged row, and finally inserts or updates the pupil with the full link
 * list. The static helpers are internal and hold no form state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VELLENO.Common;
using DALDEFEN.ClientBiz;
using DALDEFEN.ClientBiz.Files;
using DALDEFEN.ClientBiz.HttpR;
using DALDEFEN.ClientBiz.SystemSetting;
using Interface.Persistence;

namespace VELLENO.Client.UI.Files
{
    /// <summary>
    /// 学生信息 新增/编辑: the pupil and the parents linked to it. Linked parents keep their record
    /// (only the relationship text can change); a filled new grid row creates a parent through
    /// RelativeManager before the pupil is saved through StudentManager_bs.
    /// </summary>
    public class frmStudentDetail : VELLENO.Common.CommonForm.BaseForm
    {
        /// <summary>
        /// The constructor sets IsAdd and student before Load runs. When editing, student must not
        /// be null, because Load reads it directly.
        /// </summary>
        private bool IsAdd = true;
        private StudentInfo student = null;
        private TextBox txtName;
        private ComboBox cmbGender;
        private ComboBox cmbClass;
        private DateTimePicker dtpBirthday;
        private TextBox txtStudentID;
        private ComboBox cmbStudentType;
        private TextBox txtAddress;
        private TextBox txtMemo;
        private DataGridView dgvRelative;
        private Button btnSave;

        public frmStudentDetail(bool IsAdd, StudentInfo student)
        {
            InitializeComponent();
            this.IsAdd = IsAdd;
            this.student = student;
        }

        private void frmStudentDetail_Load(object sender, EventArgs e)
        {
            // Values are strings, so edit mode sets SelectedValue with ToString() of the stored
            // numbers, and save parses them back with long.Parse.
            InitCombo(cmbGender, "1", "男", "0", "女");
            InitCombo(cmbStudentType, "0", "全托", "1", "日托");
            cmbClass.DataSource = Total.ClassList;
            cmbClass.DisplayMember = "name";
            cmbClass.ValueMember = "class_id";
            // A new pupil starts with empty fields and an empty parent grid.
            if (IsAdd)
            {
                this.Text = "新增学生";
                return;
            }
            this.Text = "编辑学生";
            txtName.Text = student.basic.name;
            cmbGender.SelectedValue = student.basic.gender.ToString();
            cmbClass.SelectedValue = student.basic.class_id;
            DateTime birthday;
            // A birthday that cannot be parsed leaves the picker at its default value.
            if (DateTime.TryParse(student.basic.birthday, out birthday)) dtpBirthday.Value = birthday;
            txtAddress.Text = student.basic.address;
            if (student.ext != null)
            {
                txtStudentID.Text = student.ext.student_id;
                cmbStudentType.SelectedValue = student.ext.student_type.ToString();
                txtMemo.Text = student.ext.memo;
            }
            foreach (Relationship r in student.relationshipList)
            {
                // Cards for which IsFakeCard is true are shown as an empty cell.
                int i = dgvRelative.Rows.Add(r.relationship, r.parent.name, r.parent.phone, r.card.IsFakeCard() ? string.Empty : r.card);
                dgvRelative.Rows[i].Tag = r;
                // For a linked parent, cells 1 to 3 (name, phone, card) are locked, so only the
                // relationship in cell 0 can change.
                for (int c = 1; c < 4; c++) dgvRelative.Rows[i].Cells[c].ReadOnly = true;
            }
        }

        /// <summary>
        /// Takes value/text pairs in order. For example, ("1","男","0","女") gives two rows with
        /// SysNO 1 and 0. The count is expected to be even.
        /// </summary>
        internal static void InitCombo(ComboBox cmb, params string[] valueText)
        {
            DataTable dt = new DataTable { Columns = { "SysNO", "Text" } };
            for (int i = 0; i < valueText.Length; i += 2) dt.Rows.Add(valueText[i], valueText[i + 1]);
            cmb.DataSource = dt;
            cmb.DisplayMember = "Text";
            cmb.ValueMember = "SysNO";
        }

        private string Cell(DataGridViewRow row, int c)
        {
            // An empty or never-set cell reads as string.Empty, so the checks see length 0 instead
            // of null.
            return row.Cells[c].Value == null ? string.Empty : row.Cells[c].Value.ToString().Trim();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Removes every space, not just the ends: " 张 三 " becomes "张三".
                string name = txtName.Text.Trim().Replace(" ", "");
                string studentID = txtStudentID.Text.Trim();
                string problem = CheckStudent(name, cmbClass.SelectedItem as ClassInfo_ID);
                if (problem.Length == 0 && studentID.Length > 50) problem = "学号不能多于50字";
                // Rejects a student number already used by another pupil. When editing, the
                // pupil's own record is excluded by id.
                if (problem.Length == 0 && studentID.Length > 0 && Total.StudentList.Any(s => s.ext != null && s.ext.student_id == studentID && (IsAdd || s.id != student.id)))
                    problem = "学号重复";
                // Every new parent is checked before anything is written.
                List<string> phones = new List<string>();
                foreach (DataGridViewRow row in dgvRelative.Rows)
                {
                    // Only untagged rows are new parents. After the first problem, the remaining
                    // rows are skipped, so the first message is the one shown.
                    if (row.IsNewRow || row.Tag != null || problem.Length > 0) continue;
                    string card = Cell(row, 3);
                    problem = CheckParent(Cell(row, 1), Cell(row, 2), Cell(row, 0), ref card);
                    // phones collects the phones of new rows in this form, because CheckPhoneExist
                    // only sees stored parents. This is where two new rows with the same phone are
                    // caught.
                    if (problem.Length == 0 && phones.Contains(Cell(row, 2))) problem = "手机号 " + Cell(row, 2) + " 重复";
                    phones.Add(Cell(row, 2));
                    // Writes the padded card back to the cell, so InsertParent later receives the
                    // ten-digit value.
                    row.Cells[3].Value = card;
                }
                if (problem.Length > 0)
                {
                    MsgManager.Warn(problem);
                    return;
                }

                StudentInfo stu = IsAdd ? NewStudent() : student;
                // An edited pupil without ext data takes the default ext of a fresh NewStudent.
                if (stu.ext == null) stu.ext = NewStudent().ext;
                // classInfo is not null here, because CheckStudent already rejected a missing
                // class.
                ClassInfo_ID classInfo = cmbClass.SelectedItem as ClassInfo_ID;
                stu.basic.name = name;
                stu.basic.nick = name;
                stu.basic.gender = long.Parse(cmbGender.SelectedValue.ToString());
                stu.basic.class_id = classInfo.class_id;
                stu.basic.class_name = classInfo.name;
                stu.basic.birthday = dtpBirthday.Value.ToString(AppConst.DatePattern);
                stu.basic.address = txtAddress.Text.Trim();
                stu.basic.timestamp = CommonOperation.GetTimeStamp();
                stu.ext.display_name = name;
                stu.ext.student_id = studentID;
                stu.ext.student_type = long.Parse(cmbStudentType.SelectedValue.ToString());
                stu.ext.memo = txtMemo.Text.Trim();

                List<Relationship> relist = new List<Relationship>();
                foreach (DataGridViewRow row in dgvRelative.Rows)
                {
                    if (row.IsNewRow) continue;
                    // Tagged rows reuse their existing link. Untagged rows create the parent
                    // record now, before the pupil is saved.
                    Relationship r = row.Tag as Relationship ?? InsertParent(Cell(row, 1), Cell(row, 2), Cell(row, 0), Cell(row, 3));
                    // A parent inserted now stays linked to this row if the pupil save fails.
                    row.Tag = r;
                    // The relationship text is taken from the grid for old and new links alike;
                    // this is how an edit to cell 0 is saved.
                    r.relationship = Cell(row, 0);
                    relist.Add(r);
                }
                stu.relationshipList = relist;
                // The pupil is saved with the complete link list built above, in grid order.
                StudentInfo result = IsAdd ? StudentManager_bs.InsertStudentInfo(stu) : StudentManager_bs.UpdateStudentInfo(stu);
                if (result == null) throw new Exception("保存学生信息失败");
                MsgManager.Show("保存成功");
                // Closing with OK tells the caller that a save happened.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        /// <summary>
        /// Checks run in order (empty name, then longer than 20, then no class), and only the first
        /// problem is returned.
        /// </summary>
        internal static string CheckStudent(string name, ClassInfo_ID classInfo)
        {
            if (name.Length == 0) return "姓名不能为空";
            if (name.Length > 20) return "姓名不能多于20字";
            if (classInfo == null) return "请选择班级";
            return string.Empty;
        }

        /// <summary>
        /// Returns the problem with a new parent, or string.Empty. A card is padded to ten digits,
        /// must be registered with the card vendor and must not be bound yet.
        /// </summary>
        internal static string CheckParent(string name, string phone, string relation, ref string card)
        {
            if (name.Length == 0) return "家长姓名不能为空";
            if (name.Length > 20) return "家长姓名不能多于20字";
            if (relation.Length == 0) return name + "的关系不能为空";
            if (!CommonOperation.IsMobilePhoneNumber(phone)) return name + "的手机号非法";
            if (RelativeManager.CheckPhoneExist(phone)) return name + "的手机号 " + phone + " 已存在";
            // A parent without a card is accepted. The card checks run only when a card is typed.
            if (card.Length == 0) return string.Empty;
            // PadLeft only lengthens: "12345" becomes "0000012345", while an 11-digit entry stays
            // 11 long and fails the next check.
            card = card.PadLeft(10, '0');
            if (card.Length != 10) return "请输入10位卡号";
            if (!CardRegisterManager.Check(card)) return "卡未授权，请向购卡供应商确认";
            // A non-empty message from CheckCardExist is appended after the parent name and card.
            string message = RelativeManager.CheckCardExist(card);
            return message.Length > 0 ? name + "的卡号 " + card + message : string.Empty;
        }

        internal static Relationship InsertParent(string name, string phone, string relation, string card)
        {
            RelativeInfo rel = new RelativeInfo();
            rel.basic = new Relative_Basic { company = string.Empty, phone = phone, gender = 1, name = name, school_id = URLManager.SchoolID, birthday = "1984-09-03", status = 1, portrait = string.Empty };
            rel.basic.created_at = rel.basic.timestamp = CommonOperation.GetTimeStamp();
            rel.ext = new Relative_Ext { display_name = name, nationality = string.Empty, fixed_line = string.Empty, memo = string.Empty, social_id = string.Empty };
            rel.relationship = relation;
            rel.card = card;
            // The id fields are put on the IgnoreList of the record and of its basic part before
            // the insert.
            rel.IgnoreList.Add("id");
            rel.basic.IgnoreList.Add("parent_id");
            rel.basic.IgnoreList.Add("id");
            RelativeInfo newRel = RelativeManager.InsertRelativeInfo(rel);
            if (newRel == null) throw new Exception("保存家长 " + name + " 失败");
            // The returned link uses the inserted record's basic part as its parent, with the card
            // and relationship text given here.
            return new Relationship { card = card, relationship = relation, parent = newRel.basic };
        }

        internal static StudentInfo NewStudent()
        {
            StudentInfo stu = new StudentInfo();
            // Defaults are status 1, the current school, empty strings for optional texts, and
            // in_date set to today.
            stu.basic = new Student_Basic { created_at = CommonOperation.GetTimeStamp(), status = 1, school_id = URLManager.SchoolID, portrait = string.Empty, address = string.Empty };
            stu.ext = new Student_Ext { former_name = string.Empty, social_id = string.Empty, residence_place = string.Empty, residence_type = string.Empty, nationality = string.Empty, original_place = string.Empty, ethnos = string.Empty, in_date = DateTime.Now.ToString(AppConst.DatePattern), interest = string.Empty, bed_number = string.Empty, memo = string.Empty, medical_history = string.Empty, student_id = string.Empty };
            // The id fields go on the IgnoreList, as InsertParent does for a parent.
            stu.IgnoreList.Add("id");
            stu.basic.IgnoreList.Add("child_id");
            return stu;
        }

        /// <summary>
        /// Adds a label at (x, y) and the control to its right.
        /// </summary>
        internal static void Place(Form frm, string text, Control ctrl, int x, int y, int width)
        {
            // The label sits 4 pixels below y to line up with the control's text. The control
            // starts 60 pixels right of x, with height 21.
            frm.Controls.Add(new Label { Text = text, AutoSize = true, Location = new Point(x, y + 4) });
            ctrl.Location = new Point(x + 60, y);
            ctrl.Size = new Size(width, 21);
            if (ctrl is ComboBox) ((ComboBox)ctrl).DropDownStyle = ComboBoxStyle.DropDownList;
            frm.Controls.Add(ctrl);
        }

        /// <summary>
        /// Lays out the fields with Place. The grid's four columns are, in order, relationship,
        /// parent name, phone and card, which are the indexes 0 to 3 that Cell, Load and
        /// btnSave_Click use.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtName = new TextBox();
            this.cmbGender = new ComboBox();
            this.cmbClass = new ComboBox();
            this.dtpBirthday = new DateTimePicker();
            this.txtStudentID = new TextBox();
            this.cmbStudentType = new ComboBox();
            this.txtAddress = new TextBox();
            this.txtMemo = new TextBox();
            this.dgvRelative = new DataGridView();
            this.btnSave = new Button();
            this.SuspendLayout();
            Place(this, "姓    名", txtName, 12, 12, 150);
            Place(this, "性    别", cmbGender, 250, 12, 150);
            Place(this, "班    级", cmbClass, 12, 40, 150);
            Place(this, "生    日", dtpBirthday, 250, 40, 150);
            Place(this, "学    号", txtStudentID, 12, 68, 150);
            Place(this, "类    型", cmbStudentType, 250, 68, 150);
            Place(this, "家庭住址", txtAddress, 12, 96, 388);
            Place(this, "备    注", txtMemo, 12, 124, 388);
            this.dtpBirthday.Format = DateTimePickerFormat.Short;
            this.dgvRelative.Location = new Point(12, 156);
            this.dgvRelative.Size = new Size(476, 150);
            this.dgvRelative.RowHeadersVisible = false;
            this.dgvRelative.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            foreach (string header in new[] { "关系", "家长姓名", "手机号", "卡号" })
            {
                this.dgvRelative.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = header });
            }
            this.btnSave.Location = new Point(413, 314);
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.ClientSize = new Size(500, 349);
            this.Controls.Add(this.dgvRelative);
            this.Controls.Add(this.btnSave);
            this.Name = "frmStudentDetail";
            this.Load += new EventHandler(this.frmStudentDetail_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
