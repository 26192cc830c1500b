/*
 * Records a child's garden entry or exit by hand when no card is swiped. The class box filters the
 * student box, and the student box supplies the id that save looks up in Total.StudentList. Before
 * HandRecordManager.Insert runs, save checks that the child has at least one relationship record
 * and is not already in the requested state.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Interface.Persistence;
using VELLENO.Common;
using VELLENO.Common.CommonForm;
using DALDEFEN.ClientBiz.Attendance;

namespace DALDEFEN.ClientBiz.FrontDesk
{
    /// <summary>
    /// 手工签卡：幼儿忘带卡时，代为记录入园或离园
    /// </summary>
    public partial class frmHandRecord : BaseForm
    {
        public frmHandRecord()
        {
            InitializeComponent();
        }

        private void frmHandRecord_Load(object sender, EventArgs e)
        {
            cmbClass.DisplayMember = "name";
            cmbClass.ValueMember = "class_id";
            // Whenever the selected class changes, cmbClass_SelectedIndexChanged rebuilds the
            // student list, so the student box only offers children of that class.
            cmbClass.DataSource = Total.ClassList.ToList();
            dtpTime.Value = DateTime.Now;
        }

        private void cmbClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClassInfo_ID c = cmbClass.SelectedItem as ClassInfo_ID;
            cmbStudent.DisplayMember = "Text";
            cmbStudent.ValueMember = "Value";
            // With no class selected, c is null and the list is empty, so SelectedValue stays null
            // and save stops with a warning; each entry's Value is the student id that save casts
            // to long.
            cmbStudent.DataSource = Total.StudentList.Where(s => c != null && s.basic.class_id == c.class_id)
                .Select(s => new { Text = s.basic.name, Value = s.id }).ToList();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (cmbStudent.SelectedValue == null)
                {
                    MsgManager.Warn("请选择幼儿");
                    return;
                }
                // First throws if the id is no longer in StudentList; the catch below reports it
                // through MsgManager.OnError.
                StudentInfo student = Total.StudentList.First(s => s.id == (long)cmbStudent.SelectedValue);
                if (!Total.RelationshipList.Any(r => r.child.child_id == student.basic.child_id))
                {
                    MsgManager.Warn("该幼儿没有家长，无法签卡");
                    return;
                }
                // 1 means entry and 0 means exit; as a string it matches the status text, so a
                // child whose status is "1" cannot be signed in again.
                long inGarden = rbIn.Checked ? 1 : 0;
                // The state comes from the server, as a swipe reads it.
                if (DailyLogManager_Student.GetInGardenStatus(student.basic.child_id) == inGarden.ToString())
                {
                    MsgManager.Warn(inGarden == 1 ? "该幼儿已在园" : "该幼儿不在园");
                    return;
                }
                HandRecordManager.Insert(student, inGarden, dtpTime.Value);
                MsgManager.Show(student.basic.name + (inGarden == 1 ? " 入园" : " 离园") + "签卡成功");
                // the next sign-in starts from the time it is made
                dtpTime.Value = DateTime.Now;
            }
            catch (Exception err)
            {
                MsgManager.OnError(err);
            }
        }
    }
}
