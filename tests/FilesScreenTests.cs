// Tests of the 档案管理 and 系统设置 screens, each created as frmNewMain creates it and
// driven through its own handlers against the cloud stand-in.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using DALDEFEN.ClientBiz;
using DALDEFEN.ClientBiz.Files;
using DALDEFEN.ClientBiz.SystemSetting;
using Interface.Persistence;
using VELLENO.Client.UI;
using VELLENO.Client.UI.Files;
using VELLENO.Interfaces.Persistence;
using Xunit;
using static Tests.DialogTests;

namespace Tests
{
    /// <summary>
    /// The screens here write to the same store as the other test classes, and the shared Cloud
    /// collection runs them one at a time.
    /// </summary>
    [Collection("Cloud")]
    public class FilesScreenTests
    {
        /// <summary>Shows the menu entry's screen as frmNewMain does and runs the steps on it.</summary>
        static List<string> Open(string moduleName, params Action<Form>[] steps)
        {
            // The type is found by its full name in the assembly of frmStudentDetail; Drive shows
            // the form modally and returns the messages raised while the steps ran.
            return Drive(() => ((Form)typeof(frmStudentDetail).Assembly.CreateInstance(moduleName)).ShowDialog(), steps);
        }

        [Fact]
        public void ClassManagement_AddsAClassWithItsTeacher()
        {
            // The loaded class and employee lists are filled first, so the screen's teacher list
            // holds the name to check.
            LoadTotal();
            CommonBiz.InitTotalEmployee();
            Open("VELLENO.Client.UI.Files.frmClassManagement", f =>
            {
                Ctl<TextBox>(f, "txtClassName").Text = "托三班";
                CheckedListBox teachers = Ctl<CheckedListBox>(f, "clbTeacher");
                teachers.SetItemChecked(teachers.Items.IndexOf("刘老师"), true);
                // The add handler reads both the name box and the checked teachers, so both are
                // set before the click.
                Click(f, "btnAddNew_Click");
                f.Close();
            });

            // Single also proves the class was added only once; the class must appear in Total's
            // list, and its relationship row must hold exactly one manager id.
            ClassInfo_ID added = Assert.Single(ClassInfoManager_bs.GetClassInfo_List(), c => c.name == "托三班");
            Assert.Contains(Total.ClassList, c => c.class_id == added.class_id);
            Assert.Equal(new long[] { 42 }, Class_Employee_Relationship_Manager_bs.Get_List().Single(r => r.class_id == added.class_id).managers);
        }

        /// <summary>A child with one parent, inserted through the managers.</summary>
        static void ChildWithParent(string child, string parent, string phone)
        {
            // LoadTotal runs before the insert for the class lists, and again after it so the new
            // child and parent are in the loaded lists.
            LoadTotal();
            StudentManager_bs.InsertStudentInfo(new StudentInfo { basic = new Student_Basic { name = child, class_id = 1, class_name = "小一班" }, ext = new Student_Ext(),
                relationshipList = { Seed.Parent(parent, phone) } });
            LoadTotal();
        }

        /// <summary>Filters the parent screen by name and makes the first row the current one.</summary>
        static DataGridView FindParent(Form f, string name)
        {
            Ctl<TextBox>(f, "txtName").Text = name;
            Click(f, "btnQuery_Click");
            DataGridView grid = Ctl<DataGridView>(f, "dgvRelative");
            // The edit and card handlers act on the current row, so row 0 is made current; with no
            // match, Rows[0] throws and the test fails here.
            grid.CurrentCell = grid.Rows[0].Cells[0];
            return grid;
        }

        [Fact]
        public void RelativeManagement_RefusesAPhoneInUseAndSavesAFreeOne()
        {
            ChildWithParent("改号宝", "改号妈", "13700000051");
            List<string> messages = Open("VELLENO.Client.UI.Files.frmRelativeManagement", f =>
            {
                // The first phone already belongs to someone in the data, so that save is refused;
                // the second save, with an unused number, goes through.
                DataGridView grid = FindParent(f, "改号妈");
                grid.Rows[0].Cells["colPhone"].Value = "13900000021";
                Click(f, "btnSave_Click");
                grid.Rows[0].Cells["colPhone"].Value = "13700000052";
                Click(f, "btnSave_Click");
                f.Close();
            });

            Assert.Contains(messages, m => m.Contains("手机号 13900000021 已存在"));
            Assert.Equal("13700000052", RelativeManager.GetRelativeInfo_List().Single(r => r.basic.name == "改号妈").basic.phone);
        }

        [Fact]
        public void RelativeManagement_SavesEachRowEditedBeforeOneSaveAndTheLinksFollow()
        {
            ChildWithParent("回车宝", "回车妈", "13700000071");
            ChildWithParent("回车贝", "回车爸", "13700000072");
            Open("VELLENO.Client.UI.Files.frmRelativeManagement", f =>
            {
                // The query "回车" matches both parents, and row 0 is expected to be the parent
                // inserted first.
                DataGridView grid = FindParent(f, "回车");
                grid.Rows[0].Cells["colName"].Value = "回车新妈";
                grid.Rows[0].Cells["colPhone"].Value = "13700000073";
                // Enter moves to the next row, which is edited too
                grid.CurrentCell = grid.Rows[1].Cells[0];
                grid.Rows[1].Cells["colName"].Value = "回车新爸";
                Click(f, "btnSave_Click");
                f.Close();
            });

            Assert.Contains(RelativeManager.GetRelativeInfo_List(), r => r.basic.name == "回车新妈" && r.basic.phone == "13700000073");
            Assert.Contains(RelativeManager.GetRelativeInfo_List(), r => r.basic.name == "回车新爸");
            // The child's relationship shows the parent's new name and phone, so the link follows
            // the edit rather than keeping the old values.
            Relationship link = StudentManager_bs.GetRelationship_List().Single(r => r.child.name == "回车宝");
            Assert.Equal(new[] { "回车新妈", "13700000073" }, new[] { link.parent.name, link.parent.phone });
        }

        [Fact]
        public void RelativeManagement_BindsOnlyACardTheSupplierRegistered()
        {
            ChildWithParent("换卡宝", "换卡妈", "13700000061");
            // One step per form: the list opens the card dialog; the first query finds the card
            // unregistered; after RegisterCard the same query binds it; the last step closes the
            // list.
            List<string> messages = Open("VELLENO.Client.UI.Files.frmRelativeManagement",
                f => { FindParent(f, "换卡妈"); Click(f, "btnCard_Click"); },
                f => { Ctl<TextBox>(f, "txtCard").Text = "0000770061"; Click(f, "btnQuery_Click"); },
                f => { CloudStub.CloudServer.RegisterCard("0000770061", "test"); Click(f, "btnQuery_Click"); },
                f => f.Close());

            Assert.Contains(messages, m => m.Contains("卡未授权"));
            // Only the attempt after registration binds, so the stored card is the number that was
            // entered.
            Assert.Equal("0000770061", StudentManager_bs.GetRelationship_List().Single(r => r.parent.name == "换卡妈").card);
        }

        [Fact]
        public void EmployeeManagement_AddsAnEmployeeWithACardAndPrintsIt()
        {
            // LoadTotal and InitEnum fill the group list, and the card is registered with the
            // cloud before the screen tries to bind it.
            LoadTotal();
            List<ReportClass> reports = null;
            DataEnumerationManager_bs.InitEnum();
            CloudStub.CloudServer.RegisterCard("0000770071", "test");
            Open("VELLENO.Client.UI.Files.frmEmployeeManagement", f => Click(f, "btnAddNew_Click"), f =>
            {
                Ctl<TextBox>(f, "txtName").Text = "赵保育";
                Ctl<TextBox>(f, "txtPhone").Text = "13700000071";
                Ctl<ComboBox>(f, "cmbGroup").SelectedValue = "职工";
                // Six digits are entered here, and the stored card checked below is the ten-digit
                // "0000770071".
                Ctl<TextBox>(f, "txtCard").Text = "770071";
                Click(f, "btnSave_Click");
            }, f =>
            {
                Ctl<TextBox>(f, "txtName").Text = "赵保育";
                Click(f, "btnQuery_Click");
                Click(f, "btnCRSingle_Click");
            }, f => { reports = (List<ReportClass>)Field(f, "ReportList"); f.Close(); }, f => f.Close());

            Assert.Contains("txtWorkGroupName: 职工", Print(Assert.Single(reports)));
            EmployeeInfo_bs added = Assert.Single(EmployeeManager_bs.Get_List(), e => e.basic.name == "赵保育");
            Assert.Equal("职工", added.basic.workgroup);
            Assert.Equal("0000770071", added.card.card);
            Assert.StartsWith("8901", added.basic.login_name);
        }

        [Fact]
        public void DataDefinition_AddsAVisitReasonOnce()
        {
            List<string> messages = Open("VELLENO.Client.UI.SystemSetting.frmDataDefinition", f =>
            {
                // The item is added under the visit-reason type chosen here, and the second add of
                // the same name must be refused.
                Ctl<ComboBox>(f, "cmbType").SelectedValue = DataEnumerationManager_bs.type_VisitReason;
                Click(f, "btnQuery_Click");
                Ctl<TextBox>(f, "txtItemName").Text = "家长会";
                Click(f, "btnAddNew_Click");
                Ctl<TextBox>(f, "txtItemName").Text = "家长会";
                Click(f, "btnAddNew_Click");
                f.Close();
            });

            Assert.Contains(messages, m => m.Contains("名称 家长会 已存在"));
            Assert.Single(DataEnumerationManager_bs.Get_List_VisitReason(), d => d.name == "家长会");
            // The name must not appear under the employee-group type, so the add reaches only the
            // selected type.
            Assert.DoesNotContain(DataEnumerationManager_bs.Get_List_EmployeeGroup(), d => d.name == "家长会");
        }

        /// <summary>The entries of a tile of the main window, as SetModuleLayout lays them out for the signed-in user.</summary>
        static Dictionary<string, bool> MenuEntries(string tile)
        {
            Dictionary<string, bool> entries = null;
            // Laying out the main window must raise no message, so the list Drive returns is
            // asserted empty.
            List<string> messages = Drive(() => entries = LayOut(tile));
            Assert.Empty(messages);
            return entries;
        }

        static Dictionary<string, bool> LayOut(string tile)
        {
            frmNewMain main = new frmNewMain();
            // InitSystemModule runs before InitPrivilege, and both run before the tile's click
            // handler lays out palCenter; all three are non-public and are called through
            // reflection.
            foreach (string step in new[] { "InitSystemModule", "InitPrivilege" })
                typeof(frmNewMain).GetMethod(step, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null);
            Label label = Ctl<Label>(main, tile);
            typeof(frmNewMain).GetMethod(tile + "_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { label, EventArgs.Empty });
            // Each control's Tag holds its SystemModuleDetail; entries are keyed by MenuName, so
            // two entries with the same name would make ToDictionary throw.
            return Ctl<Panel>(main, "palCenter").Controls.Cast<Control>().ToDictionary(c => ((SystemModuleDetail)c.Tag).MenuName, c => c.Enabled);
        }

        [Fact]
        public void LoginUserManagement_ATeacherSignsInWithTheSetPasswordAndOnlyItsPrivilegesEnabled()
        {
            // the operator's main window registers the menu entries as privileges
            Assert.True(frmLogin.Login("admin", "admin8901"));
            MenuEntries("lblFiles");
            // The teacher ends up with exactly one privilege: every item is unchecked except the
            // class-management entry.
            List<string> messages = Open("VELLENO.Client.UI.SystemSetting.frmLoginUserManagement", f =>
            {
                Ctl<TextBox>(f, "txtUserName").Text = "刘老师";
                Click(f, "btnQuery_Click");
                CheckedListBox privileges = Ctl<CheckedListBox>(f, "clbPrivilege");
                for (int i = 0; i < privileges.Items.Count; i++)
                    privileges.SetItemChecked(i, (string)privileges.Items[i] == "档案管理-班级管理");
                Click(f, "btnSave_Click");
                Ctl<TextBox>(f, "txtNewPassword").Text = "liu42pass";
                Click(f, "btnPassword_Click");
                f.Close();
            });
            Assert.Contains(messages, m => m.Contains("密码设置成功"));
            try
            {
                // The teacher signs in with the login name used here and the new password; on the
                // files tile, only the checked entry may be enabled.
                Assert.True(frmLogin.Login("890142", "liu42pass"));
                Dictionary<string, bool> entries = MenuEntries("lblFiles");
                Assert.True(entries["档案管理-班级管理"]);
                Assert.False(entries["档案管理-员工信息"]);
            }
            finally
            {
                // Signing back in as admin in finally keeps later tests running as the operator,
                // even when an assertion above fails.
                Assert.True(frmLogin.Login("admin", "admin8901"));
            }
        }

        [Fact]
        public void LogOperation_ListsTheEntriesOfTheRangeAndDeletesThem()
        {
            // One entry is stamped now and one two months back; querying with the range the screen
            // opens with must list only the first.
            LogStoreManager_bs.Insert(new log_store_bs { url = "日志测试/今天", logged_day = VELLENO.Common.CommonOperation.GetTimeStamp() });
            LogStoreManager_bs.Insert(new log_store_bs { url = "日志测试/两月前", logged_day = VELLENO.Common.CommonOperation.GetTimeStamp(DateTime.Now.AddMonths(-2)) });
            int listed = 0;
            Open("VELLENO.Client.UI.SystemSetting.frmLogOperation", f =>
            {
                Ctl<TextBox>(f, "txtText").Text = "日志测试";
                Click(f, "btnQuery_Click");
                DataGridView grid = Ctl<DataGridView>(f, "dgvLog");
                listed = grid.Rows.Count;
                // All listed rows are selected, so the delete removes every entry the query showed
                // and nothing else.
                grid.SelectAll();
                Click(f, "btnDelete_Click");
                f.Close();
            });

            Assert.Equal(1, listed);
            // Of this test's entries, only the older one, outside the range, remains.
            Assert.Equal(new[] { "日志测试/两月前" }, LogStoreManager_bs.Get_List().Select(l => l.url).Where(u => u.StartsWith("日志测试")).ToArray());
        }

        [Fact]
        public void LogOperation_ListsTheSeededLogsOfTheRangeWhoseFilesAreServed()
        {
            string[] urls = null;
            Open("VELLENO.Client.UI.SystemSetting.frmLogOperation", f =>
            {
                // The pickers set the range and the text filter matches the served log URLs; the
                // two seeded files inside the range must come back in order.
                Ctl<DateTimePicker>(f, "dtpStart").Value = new DateTime(2026, 12, 9);
                Ctl<DateTimePicker>(f, "dtpEnd").Value = new DateTime(2026, 12, 31);
                Ctl<TextBox>(f, "txtText").Text = "/cdn/log/";
                Click(f, "btnQuery_Click");
                urls = ((System.Data.DataTable)Ctl<DataGridView>(f, "dgvLog").DataSource).Rows.Cast<System.Data.DataRow>().Select(r => (string)r["url"]).ToArray();
                f.Close();
            });

            Assert.Equal(new[] { "2026-12-11-Log.txt", "2026-12-13-Log.txt" }, urls.Select(System.IO.Path.GetFileName).ToArray());
            // Each listed URL is downloaded as UTF-8, and its text must contain "Time At:", which
            // shows the file is actually served.
            Assert.All(urls, u => Assert.Contains("Time At:", new System.Net.WebClient { Encoding = System.Text.Encoding.UTF8 }.DownloadString(u)));
        }
    }
}
