/*
 * Lists the students of one chosen class and deletes the ones the user ticks. Load fills the class
 * drop-down from Total.ClassList. The query button then filters the in-memory Total.StudentList by
 * class name into a DataTable and binds it to dgvStudent. A string "Selected" column in that table
 * holds each row's tick, set per row or for all rows through chkAll. The delete button reads back
 * the ticked ids, asks for confirmation three times, and calls StudentManager_bs.DeleteStudentInfo
 * once per student. It then reruns the query. The bound DataTable is the only state the handlers
 * share, so a query must run before delete can find any rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VELLENO.Common;
using VELLENO.Common.CommonForm;
using Interface.Persistence;
using DALDEFEN.ClientBiz;
using DALDEFEN.ClientBiz.Files;

namespace VELLENO.Client.UI.Files
{
    public class frmStudentBatchDeletion : BaseForm
    {
        private GroupBox groupBox1;
        private Label lblQty;
        private Label label7;
        private Label label2;
        private ComboBox cmbClass;
        private DataGridViewColumn dataGridViewColumn11;
        private DataGridViewColumn dataGridViewColumn12;
        private DataGridViewColumn dataGridViewColumn13;
        private DataGridViewColumn dataGridViewColumn14;
        private DataGridViewColumn dataGridViewColumn10;
        private DataGridViewColumn dataGridViewColumn9;
        private DataGridViewColumn dataGridViewColumn5;
        private DataGridViewColumn dataGridViewColumn6;
        private DataGridViewColumn dataGridViewColumn7;
        private DataGridViewColumn dataGridViewColumn8;
        private DataGridViewColumn dataGridViewColumn15;
        public DataGridView dgvStudent;
        private DataGridViewColumn dataGridViewColumn4;
        private DataGridViewColumn dataGridViewColumn3;
        private DataGridViewColumn dataGridViewColumn2;
        private Button btnDelete;
        private DataGridViewColumn dataGridViewColumn1;
        private GroupBox groupBox2;
        private Panel panel1;
        private CheckBox chkAll;
        private Button btnQuery;
        private DataGridViewCheckBoxColumn Selected;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewCheckBoxColumn Column12;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column2;

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingRowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeadersStyle = new DataGridViewCellStyle();
            this.groupBox1 = new GroupBox();
            this.btnQuery = new Button();
            this.chkAll = new CheckBox();
            this.lblQty = new Label();
            this.label7 = new Label();
            this.label2 = new Label();
            this.cmbClass = new ComboBox();
            this.dataGridViewColumn11 = new DataGridViewColumn();
            this.dataGridViewColumn12 = new DataGridViewColumn();
            this.dataGridViewColumn13 = new DataGridViewColumn();
            this.dataGridViewColumn14 = new DataGridViewColumn();
            this.dataGridViewColumn10 = new DataGridViewColumn();
            this.dataGridViewColumn9 = new DataGridViewColumn();
            this.dataGridViewColumn5 = new DataGridViewColumn();
            this.dataGridViewColumn6 = new DataGridViewColumn();
            this.dataGridViewColumn7 = new DataGridViewColumn();
            this.dataGridViewColumn8 = new DataGridViewColumn();
            this.dataGridViewColumn15 = new DataGridViewColumn();
            this.dgvStudent = new DataGridView();
            this.dataGridViewColumn4 = new DataGridViewColumn();
            this.dataGridViewColumn3 = new DataGridViewColumn();
            this.dataGridViewColumn2 = new DataGridViewColumn();
            this.btnDelete = new Button();
            this.dataGridViewColumn1 = new DataGridViewColumn();
            this.groupBox2 = new GroupBox();
            this.panel1 = new Panel();
            this.Selected = new DataGridViewCheckBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewTextBoxColumn();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column8 = new DataGridViewTextBoxColumn();
            this.Column9 = new DataGridViewTextBoxColumn();
            this.Column10 = new DataGridViewTextBoxColumn();
            this.Column11 = new DataGridViewTextBoxColumn();
            this.Column12 = new DataGridViewCheckBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.dgvStudent)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnQuery);
            this.groupBox1.Controls.Add(this.chkAll);
            this.groupBox1.Controls.Add(this.lblQty);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmbClass);
            this.groupBox1.Dock = DockStyle.Left;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(680, 78);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new Point(269, 19);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new Size(139, 23);
            this.btnQuery.TabIndex = 27;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.Location = new Point(6, 50);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new Size(48, 16);
            this.chkAll.TabIndex = 26;
            this.chkAll.Text = "全选";
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.CheckedChanged += new EventHandler(this.chkAll_CheckedChanged);
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.Location = new Point(642, 24);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new Size(23, 12);
            this.lblQty.TabIndex = 25;
            this.lblQty.Text = "0人";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(535, 24);
            this.label7.Name = "label7";
            this.label7.Size = new Size(101, 12);
            this.label7.TabIndex = 24;
            this.label7.Text = "查询结果：学生共";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(7, 24);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 16;
            this.label2.Text = "班    级";
            // 
            // cmbClass
            // 
            this.cmbClass.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbClass.FormattingEnabled = true;
            this.cmbClass.Location = new Point(66, 20);
            this.cmbClass.Name = "cmbClass";
            this.cmbClass.Size = new Size(139, 20);
            this.cmbClass.TabIndex = 15;
            // 
            // dataGridViewColumn11
            // 
            this.dataGridViewColumn11.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewColumn11.HeaderText = "";
            this.dataGridViewColumn11.Name = "dataGridViewColumn11";
            // 
            // dataGridViewColumn12
            // 
            this.dataGridViewColumn12.Name = "dataGridViewColumn12";
            // 
            // dataGridViewColumn13
            // 
            this.dataGridViewColumn13.Name = "dataGridViewColumn13";
            // 
            // dataGridViewColumn14
            // 
            this.dataGridViewColumn14.Name = "dataGridViewColumn14";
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
            // dataGridViewColumn8
            // 
            this.dataGridViewColumn8.DataPropertyName = "Address";
            this.dataGridViewColumn8.HeaderText = "家庭住址";
            this.dataGridViewColumn8.Name = "dataGridViewColumn8";
            // 
            // dataGridViewColumn15
            // 
            this.dataGridViewColumn15.Name = "dataGridViewColumn15";
            // 
            // dgvStudent
            // 
            this.dgvStudent.AllowUserToAddRows = false;
            this.dgvStudent.AllowUserToDeleteRows = false;
            this.dgvStudent.AllowUserToResizeColumns = false;
            this.dgvStudent.AllowUserToResizeRows = false;
            alternatingRowsStyle.BackColor = Color.White;
            this.dgvStudent.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeadersStyle.BackColor = SystemColors.Control;
            columnHeadersStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            columnHeadersStyle.ForeColor = SystemColors.WindowText;
            columnHeadersStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.dgvStudent.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.dgvStudent.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvStudent.Columns.AddRange(new DataGridViewColumn[] {
            this.Selected,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column1,
            this.Column8,
            this.Column9,
            this.Column10,
            this.Column11,
            this.Column12,
            this.Column3,
            this.Column2});
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = SystemColors.Window;
            defaultCellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            defaultCellStyle.ForeColor = SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgvStudent.DefaultCellStyle = defaultCellStyle;
            this.dgvStudent.Dock = DockStyle.Fill;
            this.dgvStudent.Location = new Point(0, 78);
            this.dgvStudent.MultiSelect = false;
            this.dgvStudent.Name = "dgvStudent";
            rowHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeadersStyle.BackColor = SystemColors.Control;
            rowHeadersStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            rowHeadersStyle.ForeColor = SystemColors.WindowText;
            rowHeadersStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.dgvStudent.RowHeadersDefaultCellStyle = rowHeadersStyle;
            this.dgvStudent.RowHeadersVisible = false;
            this.dgvStudent.RowTemplate.Height = 23;
            this.dgvStudent.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvStudent.Size = new Size(992, 436);
            this.dgvStudent.TabIndex = 7;
            this.dgvStudent.VirtualMode = true;
            this.dgvStudent.RowPrePaint += new DataGridViewRowPrePaintEventHandler(this.dgvStudent_RowPrePaint);
            // 
            // dataGridViewColumn4
            // 
            this.dataGridViewColumn4.DataPropertyName = "ClassName";
            this.dataGridViewColumn4.HeaderText = "班级";
            this.dataGridViewColumn4.Name = "dataGridViewColumn4";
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
            // btnDelete
            // 
            this.btnDelete.Location = new Point(106, 33);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(95, 23);
            this.btnDelete.TabIndex = 19;
            this.btnDelete.Text = "批量删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // dataGridViewColumn1
            // 
            this.dataGridViewColumn1.DataPropertyName = "Name";
            this.dataGridViewColumn1.HeaderText = "姓名";
            this.dataGridViewColumn1.Name = "dataGridViewColumn1";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnDelete);
            this.groupBox2.Dock = DockStyle.Fill;
            this.groupBox2.Location = new Point(680, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(312, 78);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(992, 78);
            this.panel1.TabIndex = 6;
            // 
            // Selected
            // 
            this.Selected.DataPropertyName = "Selected";
            this.Selected.HeaderText = "选择";
            this.Selected.MinimumWidth = 60;
            this.Selected.Name = "Selected";
            this.Selected.Width = 60;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "name";
            this.Column5.HeaderText = "姓名";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "gender";
            this.Column6.HeaderText = "性别";
            this.Column6.MinimumWidth = 60;
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 60;
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "StudentID";
            this.Column7.HeaderText = "学号";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "ClassName";
            this.Column1.HeaderText = "班级";
            this.Column1.MinimumWidth = 130;
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 130;
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "student_type";
            this.Column8.HeaderText = "类型";
            this.Column8.MinimumWidth = 70;
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 70;
            // 
            // Column9
            // 
            this.Column9.DataPropertyName = "Birthday";
            this.Column9.HeaderText = "生日";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            // 
            // Column10
            // 
            this.Column10.DataPropertyName = "Indate";
            this.Column10.HeaderText = "入园日期";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            // 
            // Column11
            // 
            this.Column11.DataPropertyName = "Address";
            this.Column11.HeaderText = "家庭住址";
            this.Column11.MinimumWidth = 130;
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            this.Column11.Width = 130;
            // 
            // Column12
            // 
            this.Column12.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column12.DataPropertyName = "HasRelation";
            this.Column12.HeaderText = "已关联家长";
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            this.Column12.Resizable = DataGridViewTriState.True;
            this.Column12.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "id";
            this.Column3.HeaderText = "id";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Visible = false;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "ClassSysNO";
            this.Column2.HeaderText = "ClassSysNO";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Visible = false;
            // 
            // frmStudentBatchDeletion
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(992, 514);
            this.Controls.Add(this.dgvStudent);
            this.Controls.Add(this.panel1);
            this.Name = "frmStudentBatchDeletion";
            this.Text = "学生批量删除";
            this.Load += new EventHandler(this.frmStudentBatchDeletion_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this.dgvStudent)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public frmStudentBatchDeletion()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Styles the grid, then fills the class list so a class is already chosen before the first
        /// query.
        /// </summary>
        private void frmStudentBatchDeletion_Load(object sender, EventArgs e)
        {
            CommonOperation.SetDataGridStyle(dgvStudent);
            InitClassInfo();
        }

        private void InitClassInfo()
        {
            try
            {
                // SelectedIndex = 0 throws if the list is empty; the catch below reports that
                // through MsgManager.OnError and leaves the combo blank.
                var classList = Total.ClassList;
                cmbClass.DataSource = classList;
                // The query matches on cmbClass.Text, which is this "name" member, not on the
                // "class_id" value.
                cmbClass.DisplayMember = "name";
                cmbClass.ValueMember = "class_id";
                cmbClass.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex.Message);
            }
        }

        /// <summary>
        /// The writes go through the grid binding into the DataTable's "Selected" column, which
        /// btnDelete_Click reads as text; "FALSE" there counts as not ticked.
        /// </summary>
        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAll.Checked)
            {
                for (int i = 0; i < dgvStudent.Rows.Count; i++)
                {
                    dgvStudent.Rows[i].Cells["Selected"].Value = "TRUE";
                }
            }
            else
            {
                for (int i = 0; i < dgvStudent.Rows.Count; i++)
                {
                    dgvStudent.Rows[i].Cells["Selected"].Value = "FALSE";
                }
            }
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // The match is an exact, case-sensitive string compare against basic.class_name,
                // so a student whose stored name differs only in spacing is left out.
                string className = cmbClass.Text.Trim();

                List<StudentInfo> searchList = new List<StudentInfo>();
                foreach (StudentInfo si in Total.StudentList)
                {
                    if (si.basic.class_name != className)
                    {
                        continue;
                    }
                    searchList.Add(si);
                }
                DataTable dt = GetShowTable(searchList);
                // Added after the rows exist, so every row starts with DBNull here, whose
                // ToString() is "", and delete treats it as unticked.
                dt.Columns.Add("Selected", typeof(String));
                dgvStudent.DataSource = dt;
                lblQty.Text = dt.Rows.Count + "人";

                // Unticking clears any stale "select all". If the box was already unchecked, no
                // CheckedChanged fires and the new rows simply stay empty.
                chkAll.Checked = false;
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex.Message);
            }
        }

        /// <summary>
        /// Every column is a string. Fields that are not assigned below stay DBNull, e.g. all the
        /// ext fields when si.ext is null.
        /// </summary>
        private DataTable GetShowTable(List<StudentInfo> studentList)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("id", typeof (String));
            dt.Columns.Add("child_id", typeof (String));
            dt.Columns.Add("name", typeof (String));
            dt.Columns.Add("gender", typeof (String));
            dt.Columns.Add("StudentID", typeof (String));
            dt.Columns.Add("ClassName", typeof (String));
            dt.Columns.Add("birthday", typeof (String));
            dt.Columns.Add("student_type", typeof (String));
            dt.Columns.Add("relativeName", typeof (String));
            dt.Columns.Add("FormerName", typeof (String));
            dt.Columns.Add("SocialID", typeof (String));
            dt.Columns.Add("ResidencePlace", typeof (String));
            dt.Columns.Add("ResidenceType", typeof (String));
            dt.Columns.Add("Nationality", typeof (String));
            dt.Columns.Add("OriginPlace", typeof (String));
            dt.Columns.Add("Ethnic", typeof (String));
            dt.Columns.Add("Address", typeof (String));
            dt.Columns.Add("Indate", typeof (String));
            dt.Columns.Add("Interest", typeof (String));
            dt.Columns.Add("BedNumber", typeof (String));
            dt.Columns.Add("Memo", typeof(String));
            dt.Columns.Add("HasRelation", typeof(String)); //是否有家长关联

            foreach (StudentInfo si in studentList)
            {
                DataRow row = dt.NewRow();
                row["id"] = si.id.ToString();
                row["child_id"] = si.basic.child_id;
                row["name"] = si.basic.name;
                // Any gender value other than Male is shown as female.
                row["gender"] = si.basic.gender == (long)CommonUtil.StudentGender.Male ? "男" : "女";
                row["ClassName"] = si.basic.class_name;
                row["birthday"] = si.basic.birthday;
                row["StudentID"] = si.ext == null?string.Empty: si.ext.student_id;
                // The conditional operator groups to the right: a null ext gives an empty string.
                // Otherwise StayAtDay shows as day care and every other value as full-time.
                row["student_type"] = si.ext == null?string.Empty: si.ext.student_type == (long)CommonUtil.StudentType.StayAtDay
                                                    ? "日托"
                                                    : "全托";
                // Each parent name is prefixed with a comma, then the first comma is cut. For
                // parents "A" and "B", ",A,B" becomes "A,B"; with no parents the string stays
                // empty.
                string relativeName = string.Empty;
                foreach (var re in si.relationshipList)
                {
                    relativeName += "," + re.parent.name;
                }

                if (relativeName.Length > 0)
                {
                    relativeName = relativeName.Substring(1);
                }
                row["relativeName"] = relativeName;    
                row["Address"] = si.basic.address;
                if (si.ext != null)
                {
                    row["FormerName"] = si.ext.former_name;
                    row["SocialID"] = si.ext.social_id;
                    row["ResidencePlace"] = si.ext.residence_place;
                    row["ResidenceType"] = si.ext.residence_type;
                    row["Nationality"] = si.ext.nationality;
                    row["OriginPlace"] = si.ext.original_place;
                    row["Ethnic"] = si.ext.ethnos;
                    row["Indate"] = si.ext.in_date;
                    row["Interest"] = si.ext.interest;
                    row["BedNumber"] = si.ext.bed_number;
                    row["Memo"] = si.ext.memo;
                }
                // Left DBNull when the student has no relationships, so only linked students show
                // "TRUE".
                if (si.relationshipList.Count > 0)
                {
                    row["HasRelation"] = "TRUE";
                }
                
                dt.Rows.Add(row);
            }


            return dt;
        }

        /// <summary>
        /// Paints every part of the row except the focus rectangle, so the current cell shows no
        /// dotted outline.
        /// </summary>
        private void dgvStudent_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            e.PaintParts = DataGridViewPaintParts.All & ~DataGridViewPaintParts.Focus;
        }

        /// <summary>
        /// Collects the hidden "id" of each ticked row, confirms, and deletes the students one at a
        /// time. When a table exists but nothing is ticked, it does nothing and shows no message.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            List<string> selectedList = new List<string>();
            DataTable dtShow = dgvStudent.DataSource as DataTable;
            if (dtShow != null)
            {
                foreach (DataRow dr in dtShow.Rows)
                {
                    // Trim and ToUpper accept any casing of "TRUE", whether written by chkAll or
                    // held in the cell.
                    if (dr["Selected"].ToString().Trim().ToUpper() == "TRUE")
                    {
                        selectedList.Add(dr["id"].ToString().Trim());
                    }
                }
            
                if (selectedList.Count > 0)
                {
                    // Answering No to either of the first two prompts aborts before anything is
                    // deleted. The third prompt only chooses whether parents go too.
                    if (MsgManager.Ask("准备删除" + selectedList.Count + "名学生，是否删除该批数据?") == DialogResult.No)
                    {
                        return;
                    }

                    if (MsgManager.Ask("删除后数据不可恢复，请再次确认?") == DialogResult.No)
                    {
                        return;
                    }
                    bool deleteParents = false;
                    if (MsgManager.Ask("是否同时删除关联的家长信息?") == DialogResult.Yes)
                    {
                        deleteParents = true;
                    }
                    try
                    {
                        foreach (string StudentSysNO in selectedList)
                        {
                            // Only the id and the relationship list are filled in. The
                            // relationships come from the cached Total.StudentList entry with the
                            // same id, if one exists; otherwise the list stays as the constructor
                            // leaves it.
                            StudentInfo info = new StudentInfo();
                            // Int64.Parse throws on a non-numeric id, and the catch below reports
                            // it.
                            info.id = Int64.Parse(StudentSysNO);
                            var list = Total.StudentList.Where(t => t.id.ToString() == StudentSysNO).ToList();
                            if (list.Count > 0)
                            {
                                info.relationshipList = list[0].relationshipList;
                            }
                            
                            // Each call is separate. If one fails, the students deleted before it
                            // stay deleted, the error is shown, and the method returns without
                            // requerying or setting DialogResult.
                            StudentManager_bs.DeleteStudentInfo(info, deleteParents);
                        }
                    }
                    catch (Exception ex)
                    {
                        MsgManager.OnError(ex.Message);
                        return;
                    }
                    MessageBox.Show("删除成功");
                    // Reruns the query for the class still selected, rebuilding the table from
                    // Total.StudentList and clearing chkAll.
                    btnQuery_Click(null, null);
                    // On a form shown with ShowDialog this closes the form and returns OK to the
                    // caller.
                    DialogResult = DialogResult.OK;
                }
            }
            else
            {
                // Reached when DataSource is not a DataTable, i.e. no query has bound one yet.
                MsgManager.Error("未找到学生数据");
            }
        }
    }
}
