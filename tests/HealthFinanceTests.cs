// Tests of the screens of 健康档案 and 财务管理, each created as frmNewMain creates it (CreateInstance of its
// ModuleName) and driven through its handlers against the cloud stand-in; prints are read from the Crystal stand-in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using DALDEFEN.ClientBiz;
using DALDEFEN.ClientBiz.Files;
using Interface.Persistence;
using Newtonsoft.Json;
using VELLENO.ClientBiz.Financial;
using VELLENO.Interfaces.Persistence;
using VELLENO.Client.UI.Files;
using Xunit;
using static Tests.DialogTests;

namespace Tests
{
    /// <summary>
    /// Each test opens a health or finance screen by its type name, fills its grid tables or
    /// controls, presses its handlers, then checks the stored records and the text of any report
    /// sent to the printer selection. Run shows the screen under Drive, with the test's action
    /// first and then a step that closes each further form; if that form is the printer selection,
    /// its reports are collected first. Child inserts a class member with a birthday three years
    /// and two months ago and reloads the cached lists, so the screen sees the child. Item and Bill
    /// store fee items and receipts directly, so the report can be checked without the screens.
    /// </summary>
    [Collection("Cloud")]
    public class HealthFinanceTests
    {
        static Form Screen(string module)
        {
            return (Form)typeof(frmStudentDetail).Assembly.CreateInstance(module);
        }

        static StudentInfo Child(string name, long classId, string className)
        {
            LoadTotal();
            // Today minus 3 years and 2 months gives the age the exam print must show, "3岁2个月".
            string birthday = DateTime.Today.AddYears(-3).AddMonths(-2).ToString("yyyy-MM-dd");
            StudentInfo student = StudentManager_bs.InsertStudentInfo(new StudentInfo { basic = new Student_Basic { name = name, class_id = classId, class_name = className, birthday = birthday }, ext = new Student_Ext() });
            // Reloads after the insert so the screen's student list contains the new child.
            LoadTotal();
            return student;
        }

        static DataTable Grid(Form f, string name)
        {
            // The grids are bound to DataTables, so the tests edit the table rows and not the
            // cells.
            return (DataTable)Ctl<DataGridView>(f, name).DataSource;
        }

        /// <summary>Shows the screen and does its job in act, which may open the printer selection; the
        /// reports handed to it are printed and returned.</summary>
        static List<string> Run(string module, Action<Form> act, List<string> messages = null)
        {
            List<ReportClass> reports = new List<ReportClass>();
            List<string> m = Drive(() => Screen(module).ShowDialog(), f => act(f),
                f =>
                {
                    // Only the printer selection carries reports; any other form opened by the
                    // action is closed without being read.
                    if (f.Name == "frmSelectPrinter") reports.AddRange((List<ReportClass>)Field(f, "ReportList"));
                    f.Close();
                }, f => f.Close());
            if (messages != null) messages.AddRange(m);
            // Each collected report is turned into text; the tests search it for lines such as
            // "txtAge: 3岁2个月".
            return reports.Select(Print).ToList();
        }

        [Fact]
        public void PhysicalExamination_AddsAnExamAndPrintsItWithTheAge()
        {
            StudentInfo student = Child("体检生", 1, "小一班");
            List<string> printed = Run("VELLENO.Client.UI.Health.frmPhysicalExaminationManagement", f =>
            {
                Ctl<ComboBox>(f, "cmbClass").SelectedValue = 1L;
                Ctl<ComboBox>(f, "cmbStudent").SelectedValue = student.id.ToString();
                Click(f, "btnAddNew_Click");
                // The new row is the first table row; only its name and height are filled before
                // saving.
                Grid(f, "dgvExam").Rows[0]["体检名称"] = "春季体检";
                Grid(f, "dgvExam").Rows[0]["身高"] = "105";
                Click(f, "btnSave_Click");
                Click(f, "btnPrint_Click");
            });

            // The save stores exactly one exam for the child, with the name and the height taken
            // from the grid.
            HealthExam exam = Assert.Single(HealthExamManager.Get_List(student.id.ToString()));
            Assert.Equal("春季体检", exam.record_name);
            Assert.Equal("105", exam.basic_height);
            string text = Assert.Single(printed);
            Assert.Contains("txtRecordName: 春季体检", text);
            Assert.Contains("txtAge: 3岁2个月", text);
        }
    
        [Fact]
        public void PhysicalExamination_AnEditStillOpenInTheCurrentRowIsSaved()
        {
            StudentInfo student = Child("改高生", 1, "小一班");
            Run("VELLENO.Client.UI.Health.frmPhysicalExaminationManagement", f =>
            {
                Ctl<ComboBox>(f, "cmbClass").SelectedValue = 1L;
                Ctl<ComboBox>(f, "cmbStudent").SelectedValue = student.id.ToString();
                Click(f, "btnAddNew_Click");
                // Six values fill the row in the grid's column order, here with a height of 102.5.
                Grid(f, "dgvExam").Rows[0].ItemArray = new object[] { "", "秋季体检", "2026-09-01", "102.5", "16", "" };
                Click(f, "btnSave_Click");
                // typed in the current row, which the grid has not left
                DataRowView row = (DataRowView)f.BindingContext[Grid(f, "dgvExam")].Current;
                // The edit is begun and not ended, as when a user types in a row the grid has not
                // left; the second save must commit it.
                row.BeginEdit();
                row["身高"] = "103";
                Click(f, "btnSave_Click");
            });

            // One exam remains, updated to 103, so the second save must neither skip the pending
            // edit nor add a second row.
            Assert.Equal("103", Assert.Single(HealthExamManager.Get_List(student.id.ToString())).basic_height);
        }

        [Fact]
        public void MorningCheck_SavesTheClassChecksAndCountsThemInTheSummary()
        {
            StudentInfo student = Child("发烧生", 2, "中一班");
            List<string> printed = Run("VELLENO.Client.UI.Health.frmMorningCheckManagement", f =>
            {
                Ctl<ComboBox>(f, "cmbClass").SelectedValue = 2L;
                // Adding a check fills one row for each child of the class; the child's row is
                // found by its ID.
                Click(f, "btnAddNew_Click");
                DataRow row = Grid(f, "dgvCheck").Select("StudentSysNO = '" + student.id + "'").Single();
                row["体温"] = "39.2";
                // The status text "高烧" must be stored as status ID 4.
                row["状态"] = "高烧";
                Click(f, "btnSave_Click");
                Click(f, "btnPrintSUM_Click");
            });

            MorningCheck_Student_bs saved = DALDEFEN.ClientBiz.Health.MorningCheckManager_bs.Get_List().SelectMany(r => r.students).Single(x => x.student_id == student.id);
            Assert.Equal("39.2", saved.temperature);
            Assert.Equal(4, saved.check_status_id);
            string text = Assert.Single(printed);
            // The summary counts the one high-fever check as "1人/次" and lists the child by name.
            Assert.Contains("txtHighest: 1人/次", text);
            Assert.Contains("发烧生", text);
        }
    
        [Fact]
        public void Immune_RecordsAVaccineForTheChildAndPrintsTheChildsVaccines()
        {
            StudentInfo student = Child("接种生", 3, "大一班");
            bool[] readOnly = null;
            List<string> printed = Run("VELLENO.Client.UI.Health.frmImmuneManagement", f =>
            {
                Ctl<ComboBox>(f, "cmbClass").SelectedValue = 3L;
                Ctl<ComboBox>(f, "cmbStudent").SelectedValue = student.id.ToString();
                // The vaccine name comes from the text box, and the dose name from the new grid
                // row.
                Ctl<TextBox>(f, "txtImmuneName").Text = "乙肝疫苗";
                Click(f, "btnAddNew_Click");
                Grid(f, "dgvImmune").Rows[0]["ImmuneSubName"] = "第一针";
                Click(f, "btnSave_Click");
                Click(f, "btnPrintByStudent_Click");
                // a saved record has no update; a new row is typed in
                Click(f, "btnAddNew_Click");
                readOnly = Ctl<DataGridView>(f, "dgvImmune").Rows.Cast<DataGridViewRow>().Select(r => r.ReadOnly).ToArray();
            });

            // The saved row must be read-only and the new row editable.
            Assert.Equal(new[] { true, false }, readOnly);
            ImmuneRecord_bs saved = Assert.Single(ImmuneManager.Get_List(), r => r.name == "乙肝疫苗");
            // The record lists only this child, even though the class may have others.
            Assert.Equal(new[] { student.id }, saved.students.Select(s => s.student_id).ToArray());
            string text = Assert.Single(printed);
            Assert.Contains("txtName: 接种生", text);
            // The child's print shows the vaccine and dose separated by a tab.
            Assert.Contains("乙肝疫苗\t第一针", text);
        }
    
        [Fact]
        public void MedicineRemind_HandedInIsSeenByTheClassTablet()
        {
            // Creating SimServerTests starts the services once, so the tablet endpoint on port
            // 8090 answers below.
            new SimServerTests(null);
            StudentInfo student = Child("服药生", 3, "大一班");
            Run("VELLENO.Client.UI.Health.frmMedinceRemindCarderDetail", f =>
            {
                Ctl<ComboBox>(f, "cmbClass").SelectedValue = 3L;
                Ctl<ComboBox>(f, "cmbStudent").SelectedValue = student.id.ToString();
                Click(f, "btnAddNew_Click");
                Grid(f, "dgvRemind").Rows[0]["药品"] = "小儿感冒颗粒";
                Grid(f, "dgvRemind").Rows[0]["用法用量"] = "半包";
                // Two times separated by a comma must become two clocks on the stored reminder.
                Grid(f, "dgvRemind").Rows[0]["服药时间"] = "09:30,14:00";
                Click(f, "btnSave_Click");
            });

            HealthRemind_bs saved = Assert.Single(DALDEFEN.ClientBiz.Health.HealthRemindManager_bs.Get_List(), r => r.student_id == student.id);
            Assert.Equal(2, saved.clocks.Count);
            // The tablet reads the reminders of class 3, the class the child was added to.
            string json = new WebClient { Encoding = Encoding.UTF8 }.DownloadString("http://127.0.0.1:8090/WCFServiceAndroid/GetMedicineInfo/3");
            MedicineInfoAndroid seen = Assert.Single(JsonConvert.DeserializeObject<List<MedicineInfoAndroid>>(json), m => m.StudentSysNO == student.id.ToString());
            Assert.Equal("小儿感冒颗粒", seen.MedicineName);
            // The dosage is seen by the tablet in its Memo field.
            Assert.Equal("半包", seen.Memo);
        }
    
        /// <summary>Items and a group set up in 费用设置 are billed by the group's short name in 费用打单, the
        /// receipt is found and reprinted in 收费单查询 and counted in 财务统计报表.</summary>
        [Fact]
        public void FeeItems_AreBilledFoundAndCounted()
        {
            StudentInfo student = Child("缴费新生", 2, "中一班");
            Run("VELLENO.Client.UI.Financial.frmFinancialProjectManagement", f =>
            {
                Click(f, "btnAddProject_Click");
                Click(f, "btnAddProject_Click");
                DataTable items = Grid(f, "dgvProject");
                // Two rows are added and then the last two rows are filled: school bus 150 and
                // uniform 80, each with its short name.
                items.Rows[items.Rows.Count - 2].ItemArray = new object[] { "", "杂费", "校车费", "xcf15", "150", "" };
                items.Rows[items.Rows.Count - 1].ItemArray = new object[] { "", "杂费", "园服费", "yff15", "80", "" };
                Click(f, "btnSaveProject_Click");
                Click(f, "btnAddGroup_Click");
                DataTable groups = Grid(f, "dgvGroup");
                // The group's short name is xsb15, and its items are listed by their short names
                // separated by commas.
                groups.Rows[groups.Rows.Count - 1].ItemArray = new object[] { "", "新生包", "xsb15", "xcf15,yff15" };
                Click(f, "btnSaveGroup_Click");
            });

            Drive(() => Screen("VELLENO.Client.UI.Financial.frmReceipt_And_Print").ShowDialog(), f =>
            {
                Ctl<ComboBox>(f, "cmbStudent").SelectedValue = student.id.ToString();
                DataGridView grid = Ctl<DataGridView>(f, "dgvReceipt");
                int row = grid.Rows.Add();
                grid.Rows[row].Cells[0].Value = "xsb15";
                // Calls the end-edit handler as the grid would after the short name is typed,
                // which is when the screen fills the group's items into the receipt.
                f.GetType().GetMethod("dgvReceipt_CellEndEdit", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(f, new object[] { grid, new DataGridViewCellEventArgs(0, row) });
                Click(f, "btnSave_Click");
            }, f => f.Close());

            DataTable receipt = null;
            List<string> printed = Run("VELLENO.Client.UI.Financial.frmReceiptQuery", f =>
            {
                Ctl<TextBox>(f, "txtStudentName").Text = "缴费新生";
                Click(f, "btnQuery_Click");
                receipt = Grid(f, "dgvReceipt");
                Click(f, "btnPrint_Click");
            });
            // The receipt total is 150 + 80 = 230.00, shown in the query grid and in the reprint
            // with the ￥ sign.
            Assert.Equal("230.00", Assert.Single(receipt.Rows.Cast<DataRow>())["TotalSUMValue"]);
            Assert.Contains("txtTotalSUMValue: ￥ 230.00", Assert.Single(printed));

            DataTable report = null;
            Run("VELLENO.Client.UI.Financial.frmFinancialReport", f =>
            {
                Ctl<ComboBox>(f, "cmbClass").SelectedValue = 2L;
                Click(f, "btnQuery_Click");
                report = Grid(f, "dgvReport");
            });
            // The class report for 中一班 gives each item its own column, 150.00 and 80.00.
            DataRow cls = report.Rows.Cast<DataRow>().Single(r => (string)r["统计对象"] == "中一班");
            Assert.Equal("150.00", cls["校车费"]);
            Assert.Equal("80.00", cls["园服费"]);
        }
    
        [Fact]
        public void FeeItem_ADuplicateNameIsRefused()
        {
            // An item named 保育费15 already exists before the screen opens.
            FinancialProjectManager.InsertProjectInfo(new FinancialProject { ParentSysNO = "1", Name = "保育费15", ShortName = "byf15", Value = "500", Memo = "" });
            List<string> messages = new List<string>();
            Run("VELLENO.Client.UI.Financial.frmFinancialProjectManagement", f =>
            {
                Click(f, "btnAddProject_Click");
                DataTable items = Grid(f, "dgvProject");
                // The new row repeats the name but has another short name, so only a duplicate
                // name can cause the refusal.
                items.Rows[items.Rows.Count - 1].ItemArray = new object[] { "", "保育费", "保育费15", "byf15b", "600", "" };
                Click(f, "btnSaveProject_Click");
            }, messages);

            Assert.Contains(messages, m => m.Contains("收费项目 保育费15 已存在"));
            // The store still holds a single item with that name.
            Assert.Single(FinancialProjectManager.GetProjectList(new Hashtable { { "Name", "保育费15" } }).Rows);
        }

        static string Item(string name, string value)
        {
            // Stores an item under parent "3" with the name as its short name, then looks it up by
            // name to return its SysNO for Bill.
            FinancialProjectManager.InsertProjectInfo(new FinancialProject { ParentSysNO = "3", Name = name, ShortName = name, Value = value, Memo = "" });
            return FinancialProjectManager.GetProjectList(new Hashtable { { "Name", name } }).Rows[0]["SysNO"].ToString();
        }

        /// <summary>
        /// Stores one receipt for the student, reading the arguments as pairs of project SysNO and
        /// sum, each with a count of 1.
        /// </summary>
        static void Bill(StudentInfo student, params string[] projectAndSum)
        {
            FinancialReceipt receipt = new FinancialReceipt { PayType = "1", SerialNumber = "R15" };
            receipt.Person.Student.SysNO = student.id.ToString();
            for (int i = 0; i < projectAndSum.Length; i += 2)
            {
                FinancialReceiptItem item = new FinancialReceiptItem { Count = "1", SUMValue = projectAndSum[i + 1], Reason = "" };
                item.Project.SysNO = projectAndSum[i];
                receipt.ItemList.Add(item);
            }
            Receipt_And_PrintManager.InsertReceipt(receipt);
        }

        [Fact]
        public void FinancialReport_SumsEachClassAndItemAndTotalsThem()
        {
            string books = Item("书本费15", "100"), milk = Item("牛奶费15", "30");
            StudentInfo a = Child("统计甲", 1, "小一班"), b = Child("统计乙", 1, "小一班"), c = Child("统计丙", 3, "大一班");
            // The child's first sum is given with the ￥ sign and two decimals, and it must count
            // as 200, the same as a plain number.
            Bill(a, books, "￥ 200.00", milk, "30");
            Bill(b, books, "100");
            Bill(c, milk, "30.5");

            // Report by class for the two items; each row holds the name, one column for each
            // item, then the row total.
            DataTable report = FinancialReportFormManager.GetReport(new Hashtable { { "HostType", "Class" }, { "ProjectSysNO", new List<string> { books, milk } } });

            Func<string, string[]> row = host => report.Rows.Cast<DataRow>().Single(r => (string)r["统计对象"] == host).ItemArray.Skip(1).Select(v => v.ToString()).ToArray();
            // 小一班: books 200 + 100 = 300.00, milk 30.00, total 330.00.
            Assert.Equal(new[] { "300.00", "30.00", "330.00" }, row("小一班"));
            // 大一班 billed no books, so that cell is empty, not 0.00; milk is 30.5, shown as 30.50.
            Assert.Equal(new[] { "", "30.50", "30.50" }, row("大一班"));
            // The total row sums the columns: books 300.00, milk 30 + 30.5 = 60.50, and 360.50 in
            // all.
            Assert.Equal(new[] { "300.00", "60.50", "360.50" }, row("总计"));
        }
    }
}
