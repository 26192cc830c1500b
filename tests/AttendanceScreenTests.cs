// Tests of the 安全管理 screens (issue 12): each is created as frmNewMain creates it and its job done against
// the cloud stand-in; the swipes come in as a door terminal hands its stored records to SimServer.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DALDEFEN.ClientBiz;
using DALDEFEN.ClientBiz.Attendance;
using DALDEFEN.ClientBiz.Files;
using Interface.Persistence;
using SimServer;
using VELLENO.Client.UI.Files;
using Xunit;
using static Tests.DialogTests;

namespace Tests
{
    [Collection("Cloud")]
    public class AttendanceScreenTests
    {
        static void Load()
        {
            LoadTotal();
            Total.EmployeeList = EmployeeManager_bs.Get_List();
        }

        /// <summary>Opens the screen of a menu entry as frmNewMain does and runs the steps on it.</summary>
        static List<string> Open(string module, params Action<Form>[] steps)
        {
            return Drive(() => (typeof(frmStudentDetail).Assembly.CreateInstance(module) as VELLENO.Common.CommonForm.BaseForm).ShowDialog(), steps);
        }

        /// <summary>A door terminal's stored swipes of one card, handed on as the door services do.</summary>
        static void Swipe(string card, params string[] times)
        {
            Type_A_MachineManager.Operate_Data(times.Select(t => new a_record { card_number = card, record_time = t, real_pic = "" }).ToList());
        }

        static StudentInfo Child(string name, string card)
        {
            Load();
            StudentInfo child = StudentManager_bs.InsertStudentInfo(new StudentInfo { basic = new Student_Basic { name = name, class_id = 1, class_name = "小一班" },
                ext = new Student_Ext { student_id = "K" + card.Substring(6) }, relationshipList = { Seed.Parent(name + "妈", "137" + card.Substring(2), card) } });
            Load();
            return child;
        }

        static EmployeeInfo_bs Employee(string name, string card)
        {
            EmployeeManager_bs.Insert(new EmployeeInfo_bs { basic = new Employee_Basic { name = name, workgroup = "教师", phone = "138" + card.Substring(2) }, ext = new Employee_Ext { memo = "" } }, card);
            Load();
            return Total.EmployeeList.Single(e => e.basic.name == name);
        }

        /// <summary>A shift as frmWorkCheckSetDetail saves it: exception days only, users of one type.</summary>
        static void Shift(string name, string start, string end, long userType, long userId, params WorkShift_Date[] days)
        {
            WorkShift shift = new WorkShift { shift_name = name, start_time = start, end_time = end, is_same_day = 1, DateList = days.ToList(),
                UserList = new List<WorkShift_User> { new WorkShift_User { user_type = userType, user_id = userId } } };
            shift.IgnoreList.Add("id");
            WorkCheckSetManager.Insert(shift);
        }

        static void Range(Form f, string from, string to)
        {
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
            Assert.Equal(new object[] { "K0001", "4", "5", "80%" }, new[] { row["studentid"], row["count"], row["maxCount"], row["rate"] });
            Assert.DoesNotContain(shown.Rows.Cast<DataRow>(), r => (string)r["name"] == "李小红");
        }
    
        [Fact]
        public void WorkCheckEmployee_CountsLateAgainstTheShiftsStart()
        {
            EmployeeInfo_bs teacher = Employee("早班老师", "0000120011");
            Shift("早班", "07:30", "16:30", (long)WorkShiftUserType.type_employee, teacher.id);
            // Monday on time, Tuesday after the shift's 07:30 (though before the default 08:00), Wednesday absent
            Swipe("0000120011", "2025-03-03 07:20:00", "2025-03-03 16:40:00", "2025-03-04 07:45:00", "2025-03-04 16:40:00");

            DataTable shown = null;
            Open("DALDEFEN.ClientBiz.Attendance.frmWorkCheckEmployee", f =>
            {
                Range(f, "2025-03-03", "2025-03-05");
                Click(f, "btnQuery_Click");
                shown = (DataTable)Ctl<DataGridView>(f, "dgvEmployee").DataSource;
                f.Close();
            });

            DataRow row = shown.Rows.Cast<DataRow>().Single(r => (string)r["name"] == "早班老师");
            Assert.Equal(new object[] { "3", "1", "1", "0", "1" }, new[] { row["maxCount"], row["Fully"], row["ArriveLate"], row["LeaveEarly"], row["NoAttendence"] });
        }
    }
}
