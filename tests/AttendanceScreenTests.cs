// Tests of the 安全管理 screens: each is created as frmNewMain creates it and its job done against
// the cloud stand-in; the swipes come in as a door terminal hands its stored records to SimServer.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CloudStub;
using DALDEFEN.ClientBiz;
using DALDEFEN.ClientBiz.Attendance;
using DALDEFEN.ClientBiz.Files;
using Interface.Persistence;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using SimServer;
using VELLENO.Client.UI.Files;
using Xunit;
using static Tests.DialogTests;

namespace Tests
{
    [Collection("Cloud")]
    public class AttendanceScreenTests
    {
        /// <summary>
        /// Runs LoadTotal and then refills Total.EmployeeList, so a screen opened afterwards sees
        /// people inserted before the call.
        /// </summary>
        static void Load()
        {
            LoadTotal();
            Total.EmployeeList = EmployeeManager_bs.Get_List();
        }

        /// <summary>Opens the screen of a menu entry as frmNewMain does and runs the steps on it.</summary>
        static List<string> Open(string module, params Action<Form>[] steps)
        {
            // CreateInstance looks up the full type name in the assembly of frmStudentDetail. A
            // misspelt name, or a type that is not a BaseForm, gives null and makes the call
            // throw. The tests read Drive's returned list as the messages shown.
            return Drive(() => (typeof(frmStudentDetail).Assembly.CreateInstance(module) as VELLENO.Common.CommonForm.BaseForm).ShowDialog(), steps);
        }

        /// <summary>A door terminal's stored swipes of one card, handed on as the door services do.</summary>
        static void Swipe(string card, params string[] times)
        {
            // Each time becomes one a_record for the same card with an empty picture, and all of
            // them reach Operate_Data together in one list.
            Type_A_MachineManager.Operate_Data(times.Select(t => new a_record { card_number = card, record_time = t, real_pic = "" }).ToList());
        }

        static StudentInfo Child(string name, string card)
        {
            Load();
            // The ids come from the card. For 0000120001, Substring(6) is 0001, so the student id
            // is K0001. Substring(2) is 00120001, so the parent's phone is 13700120001. The parent
            // holds the card itself.
            StudentInfo child = StudentManager_bs.InsertStudentInfo(new StudentInfo { basic = new Student_Basic { name = name, class_id = 1, class_name = "小一班" },
                ext = new Student_Ext { student_id = "K" + card.Substring(6) }, relationshipList = { Seed.Parent(name + "妈", "137" + card.Substring(2), card) } });
            // Loads again so that the lists the screens read include the new child.
            Load();
            return child;
        }

        static EmployeeInfo_bs Employee(string name, string card)
        {
            EmployeeManager_bs.Insert(new EmployeeInfo_bs { basic = new Employee_Basic { name = name, workgroup = "教师", phone = "138" + card.Substring(2) }, ext = new Employee_Ext { memo = "" } }, card);
            Load();
            // Finds the employee by name, so names must stay distinct across the tests; a second
            // 早班老师 would make Single throw.
            return Total.EmployeeList.Single(e => e.basic.name == name);
        }

        /// <summary>A shift as frmWorkCheckSetDetail saves it: exception days only, users of one type.</summary>
        static void Shift(string name, string start, string end, long userType, long userId, params WorkShift_Date[] days)
        {
            // DateList holds only the exception days: shift_status -1 makes a weekday a rest day
            // and 1 makes a weekend day a school day, as the absence test relies on.
            WorkShift shift = new WorkShift { shift_name = name, start_time = start, end_time = end, is_same_day = 1, DateList = days.ToList(),
                UserList = new List<WorkShift_User> { new WorkShift_User { user_type = userType, user_id = userId } } };
            shift.IgnoreList.Add("id");
            WorkCheckSetManager.Insert(shift);
        }

        static void Range(Form f, string from, string to)
        {
            // DateTime.Parse reads these yyyy-MM-dd strings under any culture, and the time part
            // becomes midnight.
            Ctl<DateTimePicker>(f, "dtpStart").Value = DateTime.Parse(from);
            Ctl<DateTimePicker>(f, "dtpEnd").Value = DateTime.Parse(to);
        }

        [Fact]
        public void WorkCheckStudent_CountsTheSchoolDaysWithASwipe()
        {
            Child("考勤生", "0000120001");
            // Monday to Friday: on time, late, absent, on time, on time
            Swipe("0000120001", "2025-03-03 07:50:00", "2025-03-03 16:30:00", "2025-03-04 09:10:00", "2025-03-06 07:55:00", "2025-03-07 08:00:00");

            DataTable shown = null;
            Open("DALDEFEN.ClientBiz.Attendance.frmWorkCheckStudent", f =>
            {
                Ctl<ComboBox>(f, "cmbClass").SelectedValue = 1L;
                Range(f, "2025-03-03", "2025-03-09");
                Click(f, "btnQuery_Click");
                shown = (DataTable)Ctl<DataGridView>(f, "dgvStudent").DataSource;
                f.Close();
            });

            DataRow row = shown.Rows.Cast<DataRow>().Single(r => (string)r["name"] == "考勤生");
            // 3 to 9 March holds five weekdays. Swipes fall on four of them (the 3rd twice, the
            // 4th late, the 6th and the 7th), so count is 4, maxCount is 5 and rate is 4/5 = 80%.
            // Lateness does not remove a day.
            Assert.Equal(new object[] { "K0001", "4", "5", "80%" }, new[] { row["studentid"], row["count"], row["maxCount"], row["rate"] });
            Assert.DoesNotContain(shown.Rows.Cast<DataRow>(), r => (string)r["name"] == "李小红");
        }
    
        [Fact]
        public void WorkCheckEmployee_CountsLateAgainstTheShiftsStartAndExportsTheShownColumns()
        {
            EmployeeInfo_bs teacher = Employee("早班老师", "0000120011");
            Shift("早班", "07:30", "16:30", (long)WorkShiftUserType.type_employee, teacher.id);
            // Monday on time, Tuesday after the shift's 07:30 (though before the default 08:00), Wednesday absent
            Swipe("0000120011", "2025-03-03 07:20:00", "2025-03-03 16:40:00", "2025-03-04 07:45:00", "2025-03-04 16:40:00");

            // Uses a fresh temp file name on every run; the file is deleted once its header row
            // has been read.
            string file = Path.Combine(Path.GetTempPath(), "employee_" + Guid.NewGuid().ToString("N") + ".xls");
            DataTable shown = null;
            Open("DALDEFEN.ClientBiz.Attendance.frmWorkCheckEmployee", f =>
            {
                Range(f, "2025-03-03", "2025-03-05");
                Click(f, "btnQuery_Click");
                shown = (DataTable)Ctl<DataGridView>(f, "dgvEmployee").DataSource;
                Click(f, "btnExcel_Click");
            }, f =>
            {
                // The second form is the save dialog: its file name box is found by the suggested
                // name starting 员工考勤 and overwritten with the temp path before Save; the third
                // step closes the screen.
                Controls(f).OfType<ComboBox>().Single(c => c.Text.StartsWith("员工考勤")).Text = file;
                Controls(f).OfType<Button>().Single(b => b.Text == "Save").PerformClick();
            }, f => f.Close());

            DataRow row = shown.Rows.Cast<DataRow>().Single(r => (string)r["name"] == "早班老师");
            // The range 3 to 5 March gives three days. Monday, 07:20 to 16:40, is full. Tuesday's
            // 07:45 is late against the 07:30 start. Wednesday has no swipe and counts as absent.
            // No departure is before 16:30, so LeaveEarly is 0.
            Assert.Equal(new object[] { "3", "1", "1", "0", "1" }, new[] { row["maxCount"], row["Fully"], row["ArriveLate"], row["LeaveEarly"], row["NoAttendence"] });
            // the workbook has the grid's columns under their headers, and no other
            IRow header;
            // NPOI's HSSFWorkbook opens only .xls files, so this also checks the export's format.
            using (FileStream fs = File.OpenRead(file)) header = new HSSFWorkbook(fs).GetSheetAt(0).GetRow(0);
            File.Delete(file);
            Assert.Equal(new[] { "姓名", "应出勤天数", "全勤", "迟到", "早退", "上午未打卡", "下午未打卡", "缺勤" }, header.Cells.Select(c => c.StringCellValue).ToArray());
        }

        [Fact]
        public void WorkCheckEmployee_OpensWithTheErrorShownWhenTheGroupsCannotBeRead()
        {
            string url = DALDEFEN.ClientBiz.HttpR.URLManager.URL_DataEnumeration;
            // Nothing normally listens on port 1 of the loopback address, so reading the
            // enumeration fails. The finally block restores the static URL even if Open throws,
            // because later tests use it.
            DALDEFEN.ClientBiz.HttpR.URLManager.URL_DataEnumeration = "http://127.0.0.1:1/data_enumeration";
            string[] groups = null;
            List<string> messages;
            try
            {
                messages = Open("DALDEFEN.ClientBiz.Attendance.frmWorkCheckEmployee", f =>
                {
                    groups = Ctl<ComboBox>(f, "cmbGroup").Items.Cast<string>().ToArray();
                    f.Close();
                });
            }
            finally
            {
                DALDEFEN.ClientBiz.HttpR.URLManager.URL_DataEnumeration = url;
            }
            // The failure yields exactly one message, and the screen still opens with only 所有 in
            // its group box.
            Assert.Single(messages);
            Assert.Equal(new[] { "所有" }, groups);
        }
    
        [Fact]
        public void ReportCenter_AbsenceRegisterListsTheMissedSchoolDaysAndIsWrittenToExcel()
        {
            StudentInfo child = Child("缺勤生", "0000120021");
            // the child's shift: Wednesday the 12th is a rest day, Saturday the 15th a school day
            Shift("幼儿班", "08:00", "17:00", (long)WorkShiftUserType.type_student, child.id,
                new WorkShift_Date { date = "2025-03-12", shift_status = -1 }, new WorkShift_Date { date = "2025-03-15", shift_status = 1 });
            // Monday on time, Tuesday late, Thursday on time; no swipe on Wednesday, Friday and Saturday
            Swipe("0000120021", "2025-03-10 07:50:00", "2025-03-11 09:10:00", "2025-03-13 08:00:00");
            string file = Path.Combine(Path.GetTempPath(), "absence_" + Guid.NewGuid().ToString("N") + ".xls");

            DataTable shown = null;
            List<string> messages = Open("DALDEFEN.ClientBiz.Attendance.frmReportCenter", f =>
            {
                // Report "1" is the one exported under the title 幼儿缺勤登记表, which is checked below.
                Ctl<ComboBox>(f, "cmbReport").SelectedValue = "1";
                Ctl<ComboBox>(f, "cmbClass").SelectedValue = "1";
                Range(f, "2025-03-10", "2025-03-16");
                Click(f, "btnQuery_Click");
                shown = (DataTable)Ctl<DataGridView>(f, "dgvReport").DataSource;
                Click(f, "btnExport_Click");
            }, f =>
            {
                // Mono's save dialog: the file name box, then Save
                Controls(f).OfType<ComboBox>().Single(c => c.Text.StartsWith("幼儿缺勤登记")).Text = file;
                Controls(f).OfType<Button>().Single(b => b.Text == "Save").PerformClick();
            }, f => f.Close());

            // The school days from 10 to 16 March are the weekdays minus the rest day on the 12th,
            // plus the 15th: the 10th, 11th, 13th, 14th and 15th. Swipes cover the 10th, the 11th
            // (late still counts) and the 13th, which leaves the 14th and 15th.
            string[] missed = { "2025-03-14", "2025-03-15" };
            Assert.Equal(missed, shown.Rows.Cast<DataRow>().Where(r => (string)r["StudentName"] == "缺勤生").Select(r => (string)r["CheckDate"]).ToArray());
            Assert.Contains("导出完成", string.Join(" ", messages));
            ISheet sheet;
            using (FileStream fs = File.OpenRead(file)) sheet = new HSSFWorkbook(fs).GetSheetAt(0);
            File.Delete(file);
            Assert.Equal("幼儿缺勤登记表", sheet.GetRow(0).GetCell(0).StringCellValue);
            // Data starts at row 3, and row 0 holds the title. Range(3, LastRowNum - 2) yields
            // rows 3 to LastRowNum; for example, a LastRowNum of 5 gives 3, 4 and 5. Column 2 is
            // the name and column 0 the date.
            Assert.Equal(missed, Enumerable.Range(3, sheet.LastRowNum - 2).Select(sheet.GetRow).Where(r => r.GetCell(2).StringCellValue == "缺勤生")
                .Select(r => r.GetCell(0).StringCellValue).ToArray());
        }
    
        [Fact]
        public void CardManager_ChangesAParentsCardThroughTheBindDialogAndDeletesIt()
        {
            Child("换卡生", "0000120031");
            CloudServer.RegisterCard("0000120032", "test");

            string after = null, deleted = null;
            List<string> messages = Open("DALDEFEN.ClientBiz.Attendance.frmCardManager", f =>
            {
                Ctl<TextBox>(f, "txtName").Text = "换卡生妈";
                Click(f, "btnQuery_Click");
                Ctl<DataGridView>(f, "dgvCard").Rows[0].Selected = true;
                // The bind button brings up a second form that takes the new card number; the
                // third step reads the card grid, whose first row must then show that card.
                Click(f, "btnBind_Click");
            }, f =>
            {
                Ctl<TextBox>(f, "txtCard").Text = "0000120032";
                Click(f, "btnQuery_Click");
            }, f =>
            {
                DataGridView grid = Ctl<DataGridView>(f, "dgvCard");
                after = (string)((DataRowView)grid.Rows[0].DataBoundItem)["CardNumber"];
                grid.Rows[0].Selected = true;
                Click(f, "btnDelete_Click");
                deleted = (string)((DataRowView)grid.Rows[0].DataBoundItem)["CardNumber"];
                f.Close();
            });

            Assert.Contains(messages, m => m.Contains("操作成功"));
            Assert.Equal("0000120032", after);
            Assert.Equal("", deleted);
            Relationship link = Assert.Single(StudentManager_bs.GetRelationship_List(), r => r.parent.name == "换卡生妈");
            // Deleting empties the grid's card cell, but the stored link still holds a card, one
            // that IsFakeCard accepts.
            Assert.True(VELLENO.Common.CommonOperation.IsFakeCard(link.card));
        }
    
        [Fact]
        public void WorkCheckSet_AddsAShiftThroughTheDetailDialogAndPutsAChildOnIt()
        {
            StudentInfo child = Child("排班生", "0000120041");
            string[] added = null, removed = null;
            // Three forms in turn: the shift list, whose Add opens the detail dialog; that dialog,
            // given only a name; then the form with the shift grid and the user lists.
            Open("DALDEFEN.ClientBiz.Attendance.frmWorkCheckSetManagement2", f => Click(f, "btnAdd_Click"), f =>
            {
                Ctl<TextBox>(f, "txtWorkCheckName").Text = "午班";
                Click(f, "btnAddNew_Click");
            }, f =>
            {
                DataGridView grid = Ctl<DataGridView>(f, "dgvShift");
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => ((WorkShift)r.DataBoundItem).shift_name == "午班").Cells[0];
                ListBox users = Ctl<ListBox>(f, "lstUsers"), members = Ctl<ListBox>(f, "lstMembers");
                Func<string[]> names = () => members.Items.Cast<DataRowView>().Select(r => (string)r["name"]).ToArray();
                // Finds the child in lstUsers by its id column, not by position, since other tests
                // add people too.
                users.SetSelected(users.Items.Cast<DataRowView>().ToList().FindIndex(r => (long)r["id"] == child.id), true);
                Click(f, "btnAddUser_Click");
                added = names();
                members.SetSelected(0, true);
                Click(f, "btnRemoveUser_Click");
                removed = names();
                f.Close();
            });

            // A member is listed as the class name, a space, then the child's name.
            Assert.Equal(new[] { "小一班 排班生" }, added);
            Assert.Empty(removed);
            WorkShift shift = WorkCheckSetManager.GetWorkShiftList().Single(w => w.shift_name == "午班");
            // With only a name typed, the shift is saved with 08:00 to 17:00, and removing the
            // child empties its stored user list too.
            Assert.Equal(new[] { "08:00", "17:00" }, new[] { shift.start_time, shift.end_time });
            Assert.Empty(shift.UserList);
        }
    
        [Fact]
        public void CardManager_ChangesAnEmployeesCardOnlyToARegisteredOne()
        {
            EmployeeInfo_bs cook = Employee("换卡厨师", "0000120051");
            CloudServer.RegisterCard("0000120052", "test");
            List<string> messages = Open("DALDEFEN.ClientBiz.Attendance.frmCardManager", f =>
            {
                Ctl<ComboBox>(f, "cmbUserType").SelectedValue = "3";
                Ctl<TextBox>(f, "txtName").Text = "换卡厨师";
                Click(f, "btnQuery_Click");
                Ctl<DataGridView>(f, "dgvCard").Rows[0].Selected = true;
                // 0000120053 was never registered, so the first bind fails with 卡未授权 and keeps the
                // old card; the second bind uses the registered 0000120052 and takes effect.
                Ctl<TextBox>(f, "txtNewCard").Text = "0000120053";
                Click(f, "btnBind_Click");
                Ctl<TextBox>(f, "txtNewCard").Text = "0000120052";
                Click(f, "btnBind_Click");
                f.Close();
            });

            Assert.Contains(messages, m => m.Contains("卡未授权"));
            Assert.Equal("0000120052", EmployeeManager_bs.Get_List().Single(e => e.id == cook.id).card.card);
        }

        [Fact]
        public void Reports_AreLabelledWithTheMonthAskedFor()
        {
            Load();
            foreach (string type in new[] { "2", "4" })
            {
                // The range ends on 1 April, the day after March, yet both report types must label
                // it 2025 and 3, not the end date's month.
                DataRow label = ReportCenterManager.GetAnalysedData(type, "1", "2025-03-01", "2025-04-01").Tables[1].Rows[0];
                Assert.Equal(new object[] { "2025", "3" }, new[] { label["Year"], label["Month"] });
            }
        }
    }
}
