/*
 * Lists the school's classes with the names of their teachers, and adds, renames, re-staffs or
 * deletes a class. btnQuery_Click rebuilds the grid and relationList together, and GetManagers and
 * the selection handler read that cached list, so it runs after every save. Item i of clbTeacher
 * always stands for teacherList[i]. That index match is how checks turn into employee ids in
 * SaveTeachers. A save stores the class record first and its teacher link second, through two
 * separate managers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VELLENO.Common;
using DALDEFEN.ClientBiz;
using DALDEFEN.ClientBiz.Files;
using DALDEFEN.ClientBiz.HttpR;
using Interface.Persistence;

namespace VELLENO.Client.UI.Files
{
    /// <summary>
    /// 班级管理: the classes with their teachers. ClassInfoManager_bs keeps Total.ClassList in step,
    /// which the class tree of 幼儿信息 and the class lists of the other screens read.
    /// </summary>
    public partial class frmClassManagement : VELLENO.Common.CommonForm.BaseForm
    {
        /// <summary>
        /// Filled once on load, in the same order as the checklist items, so the two must never be
        /// reordered apart.
        /// </summary>
        List<EmployeeInfo_bs> teacherList = new List<EmployeeInfo_bs>();
        /// <summary>
        /// The class-teacher links as of the last query.
        /// </summary>
        List<class_teacher_relationship_bs> relationList = new List<class_teacher_relationship_bs>();

        public frmClassManagement()
        {
            InitializeComponent();
        }

        private void frmClassManagement_Load(object sender, EventArgs e)
        {
            CommonOperation.SetDataGridStyle(dgvClass);
            // A missing employee list gives an empty checklist and not a null reference.
            teacherList = Total.EmployeeList ?? new List<EmployeeInfo_bs>();
            foreach (EmployeeInfo_bs emp in teacherList)
            {
                clbTeacher.Items.Add(emp.basic.name);
            }
            btnQuery_Click(null, null);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                string name = txtName.Text.Trim();
                relationList = Class_Employee_Relationship_Manager_bs.Get_List();
                DataTable dt = new DataTable();
                dt.Columns.Add("class_id", typeof(long));
                dt.Columns.Add("name", typeof(string));
                dt.Columns.Add("teacher", typeof(string));
                foreach (ClassInfo_ID cls in ClassInfoManager_bs.GetClassInfo_List())
                {
                    // The filter is a case-sensitive substring match; an empty box lists every
                    // class.
                    if (name.Length > 0 && !cls.name.Contains(name)) continue;
                    List<long> managers = GetManagers(cls.class_id);
                    // Names are joined in teacherList order, and a linked id with no employee in
                    // teacherList is left out. For example, managers [7, 3] and teacherList ids 3
                    // (A) then 7 (B) give "A,B".
                    dt.Rows.Add(cls.class_id, cls.name, string.Join(",", teacherList.Where(t => managers.Contains(t.id)).Select(t => t.basic.name)));
                }
                dgvClass.DataSource = dt;
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private List<long> GetManagers(long classID)
        {
            // Only the first link of a class is used. A class with no link, or a link with no
            // managers, gets an empty list.
            class_teacher_relationship_bs rel = relationList.FirstOrDefault(r => r.class_id == classID);
            return rel == null || rel.managers == null ? new List<long>() : rel.managers;
        }

        private long SelectedClassID()
        {
            // 0 stands for no class; every caller stops on it.
            if (dgvClass.SelectedRows.Count == 0) return 0;
            return (long)(dgvClass.SelectedRows[0].DataBoundItem as DataRowView)["class_id"];
        }

        private void dgvClass_SelectionChanged(object sender, EventArgs e)
        {
            long classID = SelectedClassID();
            // With nothing selected, the name box and the checks keep their last values.
            if (classID == 0) return;
            txtClassName.Text = (dgvClass.SelectedRows[0].DataBoundItem as DataRowView)["name"].ToString();
            List<long> managers = GetManagers(classID);
            for (int i = 0; i < teacherList.Count; i++)
            {
                // Checks each teacher whose id is linked to the class and clears all others.
                clbTeacher.SetItemChecked(i, managers.Contains(teacherList[i].id));
            }
        }

        /// <summary>
        /// Returns the problem with the class name, or string.Empty. Names are unique in the school.
        /// </summary>
        private string CheckName(string name, long classID)
        {
            // An empty name, a name of 21 characters, or a name held by another class in
            // Total.ClassList each fail. Passing the class's own id lets a rename keep the same
            // name.
            if (name.Length == 0) return "班级名称不能为空";
            if (name.Length > 20) return "班级名称不能多于20字";
            if (Total.ClassList.Any(c => c.name == name && c.class_id != classID)) return "班级名称 " + name + " 已存在";
            return string.Empty;
        }

        private void SaveTeachers(long classID, string name)
        {
            List<long> managers = new List<long>();
            // Checked indices map back to employee ids through teacherList's order.
            foreach (int i in clbTeacher.CheckedIndices)
            {
                managers.Add(teacherList[i].id);
            }
            // The links are fetched again here, not taken from relationList, so a link created
            // since the last query is updated and not duplicated.
            class_teacher_relationship_bs rel = Class_Employee_Relationship_Manager_bs.Get_List().FirstOrDefault(r => r.class_id == classID);
            if (rel == null)
            {
                // A class without a link gets a new one with the school, class name, teachers and
                // a fresh timestamp.
                rel = new class_teacher_relationship_bs { school_id = URLManager.SchoolID, class_id = classID, name = name, managers = managers, updated_at = CommonOperation.GetTimeStamp() };
                rel.IgnoreList.Add("id");
                Class_Employee_Relationship_Manager_bs.Insert(rel);
            }
            else
            {
                rel.name = name;
                rel.managers = managers;
                rel.updated_at = CommonOperation.GetTimeStamp();
                Class_Employee_Relationship_Manager_bs.Update(rel);
            }
        }

        private void btnAddNew_Click(object sender, EventArgs e)
        {
            try
            {
                string name = txtClassName.Text.Trim();
                // Id 0 matches no class, so every existing class counts as a clash.
                string problem = CheckName(name, 0);
                if (problem.Length > 0)
                {
                    MsgManager.Warn(problem);
                    return;
                }
                ClassInfoManager_bs.InsertClassInfo(new ClassInfo_NoID { school_id = URLManager.SchoolID, name = name });
                // The new id is read back from Total.ClassList by name, which CheckName has made
                // unique. If no such class is found, Last throws: the error is shown and no
                // teachers are saved.
                SaveTeachers(Total.ClassList.Last(c => c.name == name).class_id, name);
                MsgManager.Show("保存成功");
                btnQuery_Click(null, null);
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            long classID = SelectedClassID();
            if (classID == 0) return;
            try
            {
                string name = txtClassName.Text.Trim();
                string problem = CheckName(name, classID);
                if (problem.Length > 0)
                {
                    MsgManager.Warn(problem);
                    return;
                }
                // The class is renamed before its link is saved. If SaveTeachers fails, the new
                // name stays with the old teachers.
                ClassInfoManager_bs.UpdateClassInfo(new ClassInfo_ID { class_id = classID, school_id = URLManager.SchoolID, name = name, updated_at = CommonOperation.GetTimeStamp() });
                SaveTeachers(classID, name);
                MsgManager.Show("保存成功");
                btnQuery_Click(null, null);
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            long classID = SelectedClassID();
            if (classID == 0) return;
            // A class that still has children keeps them listed under it, so it is not deleted.
            if (Total.StudentList != null && Total.StudentList.Any(s => s.basic.class_id == classID))
            {
                MsgManager.Warn("该班级还有幼儿，不能删除");
                return;
            }
            if (MsgManager.Ask("是否删除该条数据?") == DialogResult.No) return;
            try
            {
                ClassInfoManager_bs.DeleteClassInfo(classID);
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
                // A failed delete returns at once, with no success message and no reload.
                return;
            }
            MsgManager.Show("删除成功");
            btnQuery_Click(null, null);
        }
    }
}
