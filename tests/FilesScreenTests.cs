// Tests of the 档案管理 and 系统设置 screens of issue 11, each created as frmNewMain creates it and
// driven through its own handlers against the cloud stand-in.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DALDEFEN.ClientBiz;
using DALDEFEN.ClientBiz.Files;
using Interface.Persistence;
using VELLENO.Client.UI.Files;
using Xunit;
using static Tests.DialogTests;

namespace Tests
{
    [Collection("Cloud")]
    public class FilesScreenTests
    {
        /// <summary>Shows the menu entry's screen as frmNewMain does and runs the steps on it.</summary>
        static List<string> Open(string moduleName, params Action<Form>[] steps)
        {
            return Drive(() => ((Form)typeof(frmStudentDetail).Assembly.CreateInstance(moduleName)).ShowDialog(), steps);
        }

        [Fact]
        public void ClassManagement_AddsAClassWithItsTeacher()
        {
            LoadTotal();
            CommonBiz.InitTotalEmployee();
            Open("VELLENO.Client.UI.Files.frmClassManagement", f =>
            {
                Ctl<TextBox>(f, "txtClassName").Text = "托三班";
                CheckedListBox teachers = Ctl<CheckedListBox>(f, "clbTeacher");
                teachers.SetItemChecked(teachers.Items.IndexOf("刘老师"), true);
                Click(f, "btnAddNew_Click");
                f.Close();
            });

            ClassInfo_ID added = Assert.Single(ClassInfoManager_bs.GetClassInfo_List(), c => c.name == "托三班");
            Assert.Contains(Total.ClassList, c => c.class_id == added.class_id);
            Assert.Equal(new long[] { 42 }, Class_Employee_Relationship_Manager_bs.Get_List().Single(r => r.class_id == added.class_id).managers);
        }
    }
}
