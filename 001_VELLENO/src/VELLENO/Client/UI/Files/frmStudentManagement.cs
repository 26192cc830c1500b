/*
 * Shows student records in a grid and lets the user filter, edit, delete, export, import and print
 * them. The query button and the grade tree each load the full list from StudentManager_bs, narrow
 * it, and hand it to GetShowTable, which flattens each student into one DataTable row bound to
 * dgvStudent. The same narrowed list is kept in currentStudentList, so edit, delete and the
 * single-student report can map the selected grid row back to its StudentInfo by its id. Any
 * dialog that changes data ends by calling btnQuery_Click again, so the grid and the count label
 * reflect the latest records.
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
using DALDEFEN.ClientBiz.Files.ExcelImport;
using Interface.Persistence;
using VELLENO.Client.Report;
using System.IO;

namespace VELLENO.Client.UI.Files
{
    public partial class frmStudentManagement : VELLENO.Common.CommonForm.BaseForm
    {
        /// <summary>
        /// Holds the students behind the rows now in the grid. It is assigned together with
        /// dgvStudent.DataSource in btnQuery_Click and tvGrade_AfterSelect, and edit, delete and
        /// the reports search it by the hidden "id" column, so the two must stay in step.
        /// </summary>
        List<StudentInfo> currentStudentList = new List<StudentInfo>();
        public frmStudentManagement()
        {
            InitializeComponent();
        }

        #region Form Event

        private void frmStudentManagement_Load(object sender, EventArgs e)
        {
            // The combo boxes are filled before the first query because btnQuery_Click reads their
            // SelectedValue and SelectedIndex; without them it would fail on a null value.
            CommonOperation.SetDataGridStyle(dgvStudent);
            InitClassInfo();//初始化班级下拉框
            InitGender();//初始化性别下拉框
            InitStudentType();//初始化学生类型下拉框
            InitHasRelationship();
            //初始化年级树
            CommonBiz.InitGrade(tvGrade);
            //查询
            btnQuery_Click(null, null);
        }

        /// <summary>
        /// Index 0 of each filter combo is the "show all" entry, and btnQuery_Click skips a filter
        /// whenever that index is selected, so each Init method must keep that entry first.
        /// </summary>
        private void InitClassInfo()
        {
            try
            {
                List<ClassInfo_ID> classList = Total.ClassList;
                ClassInfo_ID dummyclass = new ClassInfo_ID();
                dummyclass.class_id = -1;
                dummyclass.name = "所有";
                // The dummy entry with class_id -1 is inserted at position 0 into the list taken
                // from Total.ClassList, so selecting it means no class filter.
                classList.Insert(0, dummyclass);
                cmbClass.DataSource = classList;
                cmbClass.DisplayMember = "name";
                cmbClass.ValueMember = "class_id";
                cmbClass.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex.Message);
            }
        }
        private void InitGender()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("SysNO", typeof(string));
            dt.Columns.Add("Gender", typeof(string));
            // The values are strings, so btnQuery_Click parses the selected gender with
            // long.Parse; "1" and "0" are compared to student.basic.gender and "-1" is never
            // compared because index 0 skips the filter.
            dt.Rows.Add("-1", "所有");
            dt.Rows.Add("1", "男");
            dt.Rows.Add("0", "女");

            this.cmbGender.DataSource = dt;
            this.cmbGender.DisplayMember = "Gender";
            this.cmbGender.ValueMember = "SysNO";
            this.cmbGender.SelectedIndex = 0;
        }
        private void InitStudentType()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("SysNO", typeof(string));
            dt.Columns.Add("StudentType", typeof(string));
            // Here "0" and "1" are matched against the text of ext.student_type; GetShowTable
            // shows 1 as day care and anything else as full-time care.
            dt.Rows.Add("-1", "所有");
            dt.Rows.Add("0", "全托");
            dt.Rows.Add("1", "日托");

            this.cmbStudentType.DataSource = dt;
            this.cmbStudentType.DisplayMember = "StudentType";
            this.cmbStudentType.ValueMember = "SysNO";
            this.cmbStudentType.SelectedIndex = 0;
        }
        private void InitHasRelationship()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("SysNO", typeof(string));
            dt.Columns.Add("Text", typeof(string));
            // Only "1" is checked in btnQuery_Click; any other value at a non-zero index is
            // treated as the "not linked" case.
            dt.Rows.Add("-1", "所有");
            dt.Rows.Add("1", "已关联");
            dt.Rows.Add("0", "未关联");

            cmbHasRelationship.DataSource = dt;
            cmbHasRelationship.DisplayMember = "Text";
            cmbHasRelationship.ValueMember = "SysNO";
            cmbHasRelationship.SelectedIndex = 0;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                string name = txtName.Text.Trim();
                string studentId = txtStudentID.Text.Trim();
                string className = cmbClass.Text;
                // Parsed even when the "all" entry is selected; "-1" parses fine and is then
                // ignored.
                long gender = long.Parse(cmbGender.SelectedValue.ToString());
                string studentType = cmbStudentType.SelectedValue.ToString();
                string hasrelationship = cmbHasRelationship.SelectedValue.ToString();

                List<StudentInfo> studentList = StudentManager_bs.GetStudentInfo_List();
                List<StudentInfo> tmpStudailList = new List<StudentInfo>();
                foreach (StudentInfo student in studentList)
                {
                    // Name and student number use substring matching, so typing "12" matches
                    // student number "2012".
                    if (name.Length > 0 && !student.basic.name.Contains(name)) continue;
                    // A student number filter drops every student whose ext is null, since there
                    // is no number to compare.
                    if (studentId.Length > 0)
                    {
                        if (student.ext != null)
                        {
                            if (!student.ext.student_id.Contains(studentId)) continue;
                        }
                        else
                        {
                            continue;
                        }
                    }
                    // The class is compared by its display name in cmbClass.Text, not by class_id.
                    if (cmbClass.SelectedIndex != 0 && student.basic.class_name != className) continue;
                    if (cmbGender.SelectedIndex != 0 && student.basic.gender != gender) continue;
                    if (cmbHasRelationship.SelectedIndex != 0)
                    {
                        // Linked parents are counted from the shared Total.RelationshipList by
                        // child_id, not from student.relationshipList, which GetShowTable uses for
                        // the parent names.
                        int count = Total.RelationshipList.Count(r => r.child.child_id == student.basic.child_id);
                        if (hasrelationship == "1")
                        {
                            if (count == 0) continue;
                        }
                        else
                        {
                            if (count > 0) continue;
                        }
                    }
                    // As with the student number, a type filter excludes students without ext
                    // data.
                    if (cmbStudentType.SelectedIndex != 0)
                    {
                        if (student.ext != null)
                        {
                            if (student.ext.student_type.ToString() != studentType)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            continue;
                        }
                    }

                    tmpStudailList.Add(student);
                }

                DataTable showTable = GetShowTable(tmpStudailList);
                currentStudentList = tmpStudailList;
                dgvStudent.DataSource = showTable;
                lblQty.Text = tmpStudailList.Count.ToString() + "人";
                // Focus and selection return to the name box so the next name can be typed
                // straight over the old one.
                txtName.Focus();
                txtName.SelectAll();
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex.Message);
            }
          
        }

        /// <summary>
        /// Builds the bound table. Grid columns bind by DataPropertyName such as "Name" or
        /// "RelativeName"; DataTable column lookup ignores case when names differ only by case, so
        /// they find "name" and "relativeName". Columns with no grid column stay hidden but are
        /// used by the Excel export.
        /// </summary>
        private DataTable GetShowTable(List<StudentInfo> studentList)
        {
            DataTable showTable = new DataTable();
            showTable.Columns.Add("id", typeof(string));
            showTable.Columns.Add("child_id", typeof(string));
            showTable.Columns.Add("name", typeof(string));
            showTable.Columns.Add("gender", typeof(string));
            showTable.Columns.Add("StudentID", typeof(string));
            showTable.Columns.Add("ClassName", typeof(string));
            showTable.Columns.Add("birthday", typeof(string));
            showTable.Columns.Add("student_type", typeof(string));
            showTable.Columns.Add("relativeName", typeof(string));
            showTable.Columns.Add("FormerName", typeof(string));
            showTable.Columns.Add("SocialID", typeof(string));
            showTable.Columns.Add("ResidencePlace", typeof(string));
            showTable.Columns.Add("ResidenceType", typeof(string));
            showTable.Columns.Add("Nationality", typeof(string));
            showTable.Columns.Add("OriginPlace", typeof(string));
            showTable.Columns.Add("Ethnic", typeof(string));
            showTable.Columns.Add("Address", typeof(string));
            showTable.Columns.Add("Indate", typeof(string));
            showTable.Columns.Add("Interest", typeof(string));
            showTable.Columns.Add("BedNumber", typeof(string));
            showTable.Columns.Add("Memo", typeof(string));
            foreach (StudentInfo student in studentList)
            {
                DataRow dr = showTable.NewRow();
                // The id column is the key the other handlers use to find the StudentInfo in
                // currentStudentList.
                dr["id"] = student.id.ToString();
                dr["child_id"] = student.basic.child_id;
                dr["name"] = student.basic.name;
                dr["gender"] = student.basic.gender == 1 ? "男" : "女";
                dr["ClassName"] = student.basic.class_name;
                dr["birthday"] = student.basic.birthday;
                dr["StudentID"] = student.ext == null ? string.Empty : student.ext.student_id;
                // A missing ext gives an empty type; otherwise 1 maps to day care and every other
                // value to full-time care.
                dr["student_type"] = student.ext == null ? string.Empty : student.ext.student_type == 1 ? "日托" : "全托";
                string relativeName = string.Empty;
                // Each parent name is prefixed with a comma and the leading comma is cut off after
                // the loop: parents A and B give ",A,B" and then "A,B"; no parents leaves an empty
                // string.
                foreach (var item in student.relationshipList)
                {
                    relativeName += "," + item.parent.name;
                }
                if (relativeName.Length > 0)
                {
                    relativeName = relativeName.Substring(1);
                }
                dr["relativeName"] = relativeName;
                dr["Address"] = student.basic.address;
                // Without ext data the detail columns stay DBNull, which the export writes as
                // empty cells.
                if(student.ext!=null)
                {
                    dr["FormerName"]  =  student.ext.former_name;
                    dr["SocialID"]  =  student.ext.social_id;
                    dr["ResidencePlace"]  =  student.ext.residence_place;
                    dr["ResidenceType"]  =  student.ext.residence_type;
                    dr["Nationality"]  =  student.ext.nationality;
                    dr["OriginPlace"]  =  student.ext.original_place;
                    dr["Ethnic"]  =  student.ext.ethnos;
                    dr["Indate"]  =  student.ext.in_date;
                    dr["Interest"]  =  student.ext.interest;
                    dr["BedNumber"]  =  student.ext.bed_number;
                    dr["Memo"]  =  student.ext.memo;
                }
                showTable.Rows.Add(dr);
            }
            return showTable;
        }

        private void btnAddNew_Click(object sender, EventArgs e)
        {
            // Passing true and no student opens the detail form in add mode; the list is reloaded
            // only when it closes with OK.
            frmStudentDetail frm = new frmStudentDetail(true, null);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                btnQuery_Click(null, null);
            }
        }

        private void dgvStudent_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Every paint part except Focus is kept, so no focus rectangle is drawn around the
            // current cell.
            e.PaintParts = DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.SelectionBackground;
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (this.dgvStudent.SelectedRows.Count > 0)
            {
                // Only the first selected row is used; MultiSelect is off in the designer, so
                // there is at most one.
                string id = (dgvStudent.SelectedRows[0].DataBoundItem as DataRowView)["id"].ToString().Trim();
                StudentInfo student = null;
                foreach (StudentInfo tmpStudent in currentStudentList)
                {
                    // Ids are compared as strings because the grid column stores id as text.
                    if (tmpStudent.id.ToString() == id) { student = tmpStudent; break; }
                }
                if (student != null)
                {
                    frmStudentDetail frm = new frmStudentDetail(false, student);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        btnQuery_Click(null, null);
                    }
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.dgvStudent.SelectedRows.Count > 0)
            {
                // Nothing is deleted if the user answers No to this first prompt.
                if (MsgManager.Ask("是否删除该条数据?") == DialogResult.No) return;
                string id = (dgvStudent.SelectedRows[0].DataBoundItem as DataRowView)["id"].ToString().Trim();
                string relativeName = (dgvStudent.SelectedRows[0].DataBoundItem as DataRowView)["RelativeName"].ToString().Trim();
                bool delRelative = false;
                // The second prompt appears only when the row shows at least one linked parent
                // name; otherwise delRelative stays false.
                if (relativeName.Length > 0)
                {
                    if (MsgManager.Ask("是否同时删除关联的家长信息?") == DialogResult.Yes)
                    {
                        delRelative = true;
                    }
                }
                StudentInfo student = null;
                foreach (StudentInfo tmpStudent in currentStudentList)
                {
                    if (tmpStudent.id.ToString() == id) { student = tmpStudent; break; }
                }
                if (student != null)
                {
                    try
                    {
                        StudentManager_bs.DeleteStudentInfo(student, delRelative);
                        // The shared student cache is rebuilt after the delete, before the list is
                        // queried again.
                        DALDEFEN.ClientBiz.CommonBiz.InitTotalStudent();
                    }
                    catch (Exception ex)
                    {
                        MsgManager.OnError(ex.Message);
                        // Returning here skips the success message and the reload, so the grid
                        // keeps the row when the delete throws.
                        return;
                    }
                    MessageBox.Show("删除成功");
                    btnQuery_Click(null, null);
                }
            }
        }

        private void dgvStudent_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Acts on the selected row, not on e.RowIndex, so a double-click anywhere runs the
            // same path as the Edit button.
            btnEdit_Click(null, null);
        }

        private void dgvStudent_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                btnDelete_Click(null, null);
            }
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            DataTable dt = dgvStudent.DataSource as DataTable;
            if (dt == null || dt.Rows.Count == 0)
            {
                MsgManager.Warn("没有数据导出");
                return;
            }
            // The table is copied so renaming and removing columns does not change the table bound
            // to the grid.
            dt = dt.Copy();
            dt.Columns["name"].ColumnName = "姓名";
            dt.Columns["FormerName"].ColumnName = "曾用名";
            dt.Columns["gender"].ColumnName = "性别";
            dt.Columns["StudentID"].ColumnName = "学号";
            dt.Columns["SocialID"].ColumnName = "身份证号";
            dt.Columns["ResidencePlace"].ColumnName = "户口所在地";
            dt.Columns["ResidenceType"].ColumnName = "户口类型";
            dt.Columns["Nationality"].ColumnName = "国籍";
            dt.Columns["OriginPlace"].ColumnName = "籍贯";
            dt.Columns["Ethnic"].ColumnName = "民族";
            dt.Columns["ClassName"].ColumnName = "班级";
            dt.Columns["birthday"].ColumnName = "生日";
            dt.Columns["student_type"].ColumnName = "类型";
            dt.Columns["Address"].ColumnName = "家庭住址";
            dt.Columns["Indate"].ColumnName = "入园日期";
            dt.Columns["Interest"].ColumnName = "兴趣爱好";
            dt.Columns["BedNumber"].ColumnName = "床号";
            dt.Columns["Memo"].ColumnName = "备注";
            dt.Columns["relativeName"].ColumnName = "关联家长";
            // Each of the other 19 columns has been renamed by now; id and child_id are dropped
            // from the file, and the remaining columns keep their order from GetShowTable.
            dt.Columns.Remove("id");
            dt.Columns.Remove("child_id");
            ExcelOperation2.ExcelExportByDialog(dt, "学生档案");
        }

        private void tvGrade_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                List<StudentInfo> all = StudentManager_bs.GetStudentInfo_List();
                List<StudentInfo> target = new List<StudentInfo>();
                // Level 0 is the root and shows every student; level 1 nodes match by class name
                // equal to node text. A deeper node leaves target empty, so the grid clears and
                // the count shows 0. The query box filters are not applied here.
                if (e.Node.Level == 0)
                {
                    target = all;
                }
                else if (e.Node.Level == 1)
                {
                    string className = e.Node.Text;
                    foreach (StudentInfo item in all)
                    {
                        if (item.basic.class_name == className)
                        {
                            target.Add(item);
                        }
                    }
                }
                DataTable showTable = GetShowTable(target);
                currentStudentList = target;
                dgvStudent.DataSource = showTable;
                lblQty.Text = target.Count.ToString() + "人";
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }

           
        }
        private void btnCRStudentSingle_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.dgvStudent.SelectedRows.Count > 0)
                {
                    string id = (dgvStudent.SelectedRows[0].DataBoundItem as DataRowView)["id"].ToString().Trim();
                    StudentInfo student = null;
                    foreach (StudentInfo tmpStudent in currentStudentList)
                    {
                        if (tmpStudent.id.ToString() == id) { student = tmpStudent; break; }
                    }
                    if (student != null)
                    {
                        // The report method takes a list, so the single student is wrapped in a
                        // one-item list.
                        FileReportManager.PrintReport_StudentSingle(new List<StudentInfo> { student });
                    }
                }
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void btnCRStudentList_Click(object sender, EventArgs e)
        {
            try
            {
                // Prints one report per student for the whole current list, even when the list is
                // empty.
                FileReportManager.PrintReport_StudentSingle(currentStudentList);
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }
        private void btnCRStudentSUM_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = dgvStudent.DataSource as DataTable;
                if (dt != null && dt.Rows.Count > 0)
                {
                    // Works on a copy because rows are removed while grouping, and the grid's
                    // table must stay intact.
                    dt = dt.Copy();
                    List<DataTable> tableList = new List<DataTable>();
                    // Splits rows into one table per class in order of first appearance: classes
                    // A, B, A give a table with both A rows, then one with the B row. Each pass
                    // removes the rows it copied, so the loop ends when dt is empty.
                    while (dt.Rows.Count > 0)
                    {
                        string className = dt.Rows[0]["ClassName"].ToString().Trim();
                        // Class names are trimmed before comparing, so names that differ only in
                        // outer spaces fall into the same group.
                        DataRow[] drArr = dt.Rows.Cast<DataRow>().Where(r => r["ClassName"].ToString().Trim() == className).ToArray();

                        // Clone copies the schema only, so ImportRow can add matching rows to each
                        // group table.
                        DataTable tmp = dt.Clone();
                        foreach (DataRow dr in drArr)
                        {
                            tmp.ImportRow(dr);
                            dt.Rows.Remove(dr);
                        }
                        tableList.Add(tmp);
                        dt.AcceptChanges();
                    }
                    FileReportManager.PrintReport_StudentSUM(tableList);
                }
                else
                {
                    MsgManager.Warn("无报表数据");
                }
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Multiselect = false;
            if (openFileDialog1.ShowDialog() != DialogResult.Cancel)//选择文件了
            {
                // The extension is upper-cased, so ".xls" and ".XLSX" pass the same check.
                string ext = Path.GetExtension(openFileDialog1.FileName).ToUpper();
                if (ext != ".XLS" && ext != ".XLSX")
                {
                    MessageBox.Show("请选择正确的文件");
                    return;
                }

                Cursor = Cursors.WaitCursor;
                VELLENO.Common.CommonForm.ucCommonProgress ctrl = new VELLENO.Common.CommonForm.ucCommonProgress();
                this.Controls.Add(ctrl);
                ctrl.BringToFront();
                // The progress control is centered on the form and kept in front while the import
                // runs.
                ctrl.Location = new System.Drawing.Point((this.Width - ctrl.Width) / 2, (this.Height - ctrl.Height) / 2);
                ctrl.Show();
                // The import runs on the calling UI thread and reports through ctrl; the control
                // and wait cursor are removed only after it returns.
                DataSet ds = DataImportCheck.ImportStudent(openFileDialog1.FileName, ctrl);
                ctrl.Hide();
                this.Controls.Remove(ctrl);
                Cursor = Cursors.Default;
                VELLENO.Client.UI.Files.ExcelImport.frmResult frm = new VELLENO.Client.UI.Files.ExcelImport.frmResult(ds, openFileDialog1.FileName, "1");
                frm.ShowDialog();
                // The list is reloaded after the result form closes, whatever the user chose
                // there.
                btnQuery_Click(null, null);
            }
        }
        #endregion

        private void button1_Click(object sender, EventArgs e)
        {
            // The batch deletion form works on its own; this form only reloads when it returns OK.
            frmStudentBatchDeletion frm = new frmStudentBatchDeletion();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                btnQuery_Click(null, null);
            }
        }

        private void btn_add_quick_Click(object sender, EventArgs e)
        {
            frmStudentDetail_Quick frm = new frmStudentDetail_Quick();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                btnQuery_Click(null, null);
            }
        }

        /// <summary>
        /// Follows the same steps as btnImport_Click but reads with ImportStudent2 and shows
        /// frmResult2.
        /// </summary>
        private void btnImport2_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Multiselect = false;
            if (openFileDialog1.ShowDialog() != DialogResult.Cancel)//选择文件了
            {
                string ext = Path.GetExtension(openFileDialog1.FileName).ToUpper();
                if (ext != ".XLS" && ext != ".XLSX")
                {
                    MessageBox.Show("请选择正确的文件");
                    return;
                }

                Cursor = Cursors.WaitCursor;
                VELLENO.Common.CommonForm.ucCommonProgress ctrl = new VELLENO.Common.CommonForm.ucCommonProgress();
                this.Controls.Add(ctrl);
                ctrl.BringToFront();
                ctrl.Location = new System.Drawing.Point((this.Width - ctrl.Width) / 2, (this.Height - ctrl.Height) / 2);
                ctrl.Show();
                DataSet ds = DataImportCheck.ImportStudent2(openFileDialog1.FileName, ctrl);
                ctrl.Hide();
                this.Controls.Remove(ctrl);
                Cursor = Cursors.Default;
                VELLENO.Client.UI.Files.ExcelImport.frmResult2 frm = new VELLENO.Client.UI.Files.ExcelImport.frmResult2(ds, openFileDialog1.FileName, "1");
                frm.ShowDialog();
                btnQuery_Click(null, null);
            }
        }
    }
}
