/*
 * Collects one child and one parent, checks both through frmStudentDetail's static helpers, then
 * saves them together as a new StudentInfo. Load fills the class and gender lists. Save checks the
 * child, then the parent, inserts the parent to get a Relationship and attaches it to a fresh
 * student record. Any failure is reported through MsgManager and the form stays open, while a
 * successful save closes it with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VELLENO.Common;
using DALDEFEN.ClientBiz;
using DALDEFEN.ClientBiz.Files;
using Interface.Persistence;

namespace VELLENO.Client.UI.Files
{
    /// <summary>
    /// 快速新增: one pupil with one parent, the same fields as a row of the quick import sheet.
    /// </summary>
    public class frmStudentDetail_Quick : VELLENO.Common.CommonForm.BaseForm
    {
        private ComboBox cmbClass;
        private TextBox txtName;
        private ComboBox cmbGender;
        private DateTimePicker dtpBirthday;
        private TextBox txtParentName;
        private TextBox txtPhone;
        private TextBox txtRelationship;
        private Button btnSave;

        public frmStudentDetail_Quick()
        {
            InitializeComponent();
        }

        private void frmStudentDetail_Quick_Load(object sender, EventArgs e)
        {
            // Each list item must be a ClassInfo_ID, since the save handler casts SelectedItem to
            // that type and reads class_id and name from it; anything else would leave classInfo
            // null.
            cmbClass.DataSource = Total.ClassList;
            cmbClass.DisplayMember = "name";
            cmbClass.ValueMember = "class_id";
            frmStudentDetail.InitCombo(cmbGender, "1", "男", "0", "女");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Inner spaces are removed too, so "张 三 " becomes "张三"; the parent name is cleaned
                // the same way before both the check and the insert.
                string name = txtName.Text.Trim().Replace(" ", "");
                ClassInfo_ID classInfo = cmbClass.SelectedItem as ClassInfo_ID;
                string card = string.Empty;
                // An empty string means no problem. The parent is checked only when the child
                // passes, so just the first message found is shown. CheckParent may fill card,
                // which is then handed to InsertParent.
                string problem = frmStudentDetail.CheckStudent(name, classInfo);
                if (problem.Length == 0)
                    problem = frmStudentDetail.CheckParent(txtParentName.Text.Trim().Replace(" ", ""), txtPhone.Text.Trim(), txtRelationship.Text.Trim(), ref card);
                if (problem.Length > 0)
                {
                    MsgManager.Warn(problem);
                    return;
                }
                Relationship relationship = frmStudentDetail.InsertParent(txtParentName.Text.Trim().Replace(" ", ""), txtPhone.Text.Trim(), txtRelationship.Text.Trim(), card);

                StudentInfo stu = frmStudentDetail.NewStudent();
                stu.basic.name = name;
                stu.basic.nick = name;
                // SelectedValue is the "1" or "0" given to InitCombo in Load, parsed to long.
                stu.basic.gender = long.Parse(cmbGender.SelectedValue.ToString());
                stu.basic.class_id = classInfo.class_id;
                stu.basic.class_name = classInfo.name;
                stu.basic.birthday = dtpBirthday.Value.ToString(AppConst.DatePattern);
                stu.basic.timestamp = CommonOperation.GetTimeStamp();
                stu.ext.display_name = name;
                // 快速新增的学生为日托, as in the quick import.
                stu.ext.student_type = 1;
                stu.relationshipList = new List<Relationship> { relationship };
                // A null result is turned into an exception so the catch below reports it and the
                // form stays open.
                if (StudentManager_bs.InsertStudentInfo(stu) == null) throw new Exception("保存学生信息失败");
                MsgManager.Show("保存成功");
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void InitializeComponent()
        {
            this.cmbClass = new ComboBox();
            this.txtName = new TextBox();
            this.cmbGender = new ComboBox();
            this.dtpBirthday = new DateTimePicker();
            this.txtParentName = new TextBox();
            this.txtPhone = new TextBox();
            this.txtRelationship = new TextBox();
            this.btnSave = new Button();
            this.SuspendLayout();
            frmStudentDetail.Place(this, "班    级", cmbClass, 12, 12, 150);
            frmStudentDetail.Place(this, "幼儿姓名", txtName, 12, 40, 150);
            frmStudentDetail.Place(this, "性    别", cmbGender, 12, 68, 150);
            frmStudentDetail.Place(this, "生    日", dtpBirthday, 12, 96, 150);
            frmStudentDetail.Place(this, "家长姓名", txtParentName, 12, 124, 150);
            frmStudentDetail.Place(this, "手 机 号", txtPhone, 12, 152, 150);
            frmStudentDetail.Place(this, "关    系", txtRelationship, 12, 180, 150);
            this.dtpBirthday.Format = DateTimePickerFormat.Short;
            this.btnSave.Location = new Point(147, 212);
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.ClientSize = new Size(240, 247);
            this.Controls.Add(this.btnSave);
            this.Name = "frmStudentDetail_Quick";
            this.Text = "快速新增";
            this.Load += new EventHandler(this.frmStudentDetail_Quick_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
