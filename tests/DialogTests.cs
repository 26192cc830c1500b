// Tests of 001's dialogs and prints, driven through their own handlers; the cloud stand-in
// (CloudFixture) serves the managers, the Crystal stand-in writes what a report was given.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using DALDEFEN.ClientBiz;
using DALDEFEN.ClientBiz.Attendance;
using DALDEFEN.ClientBiz.Files;
using DALDEFEN.ClientBiz.HttpR;
using Interface.Persistence;
using VELLENO.Client.UI.Diet;
using VELLENO.Client.UI.Files;
using VELLENO.Client.UI.Files.ExcelImport;
using VELLENO.Client.UI.Financial;
using VELLENO.Client.UI.Warehousing;
using VELLENO.ClientBiz.Diet;
using VELLENO.Interfaces.Persistence;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Joins the Cloud collection, so the managers these dialogs call reach CloudServer with
    /// CloudFixture's session.
    /// </summary>
    [Collection("Cloud")]
    public class DialogTests
    {
        /// <summary>
        /// These flags find members of any visibility, static or instance, for the reflection
        /// helpers below.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// Runs the action on an STA thread. On every tick of its message loop each message box is
        /// answered Yes (its text kept in messages), and the newest other window gets the next step.
        /// </summary>
        internal static List<string> Drive(Action action, params Action<Form>[] steps)
        {
            // The list is filled on the worker thread and read after Join, which makes its
            // contents visible to the test thread.
            List<string> messages = new List<string>();
            Exception error = null;
            // WinForms dialogs need an STA thread; ShowDialog inside action runs the message loop
            // in which the timer ticks.
            Thread thread = new Thread(() =>
            {
                int next = 0;
                // Holds forms whose step is still running; they get no further step, since a step
                // blocked inside a nested dialog cannot take one.
                HashSet<Form> busy = new HashSet<Form>();
                // A WinForms timer ticks on the thread that made it, and only while that thread's
                // message loop runs.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    // Only visible forms count; Application.OpenForms lists forms in opening
                    // order, so Last is the newest.
                    List<Form> open = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
                    // Message boxes are recognised by type name and are always answered before any
                    // step is given.
                    Form box = open.FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                    if (box != null)
                    {
                        // The message is the text of every nested control plus a private
                        // msgbox_text field; where no such field exists, Field returns null and
                        // Join writes it as empty.
                        messages.Add(string.Join(" ", Controls(box).Select(c => c.Text).Concat(new[] { (string)Field(box, "msgbox_text") })));
                        // Setting DialogResult on a modal form closes it, returning control to the
                        // code that raised the box.
                        box.DialogResult = DialogResult.Yes;
                    }
                    else if (open.Count > 0 && !busy.Contains(open.Last()) && next < steps.Length)
                    {
                        // a step that opens a dialog is still running when the dialog gets the next step
                        Action<Form> step = steps[next++];
                        Form top = open.Last();
                        busy.Add(top);
                        // BeginInvoke posts the step and returns, so ticks keep coming while the
                        // step waits on a dialog it opened. The finally block frees the form even
                        // if the step throws.
                        top.BeginInvoke((Action)(() => { try { step(top); } finally { busy.Remove(top); } }));
                    }
                };
                timer.Start();
                // The exception is kept for the test thread, since one left unhandled on this
                // thread would end the test process.
                try { action(); } catch (Exception ex) { error = ex; }
                timer.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // A window that no step or answer closes keeps the thread alive; after 60 seconds the
            // test fails, listing the messages seen so far.
            Assert.True(thread.Join(60000), "dialog left open: " + string.Join(" | ", messages));
            // The original exception travels as the inner exception.
            if (error != null) throw new TargetInvocationException(error);
            return messages;
        }

        internal static IEnumerable<Control> Controls(Control c)
        {
            // Walks depth first through all nesting levels, yielding each control before its
            // children.
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Controls(x)));
        }

        internal static object Field(object o, string name)
        {
            // Base types are walked because GetField never returns private fields declared on a
            // base class.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Any);
                if (f != null) return f.GetValue(o);
            }
            // Returns null when no type in the chain declares the field.
            return null;
        }

        /// <summary>
        /// A missing field gives null, which the cast passes through for reference types.
        /// </summary>
        internal static T Ctl<T>(object o, string name) { return (T)Field(o, name); }

        /// <summary>Invokes a handler such as btnSave_Click of the form.</summary>
        internal static void Click(Form f, string handler)
        {
            for (Type t = f.GetType(); t != null; t = t.BaseType)
            {
                // DeclaredOnly, combined with the walk, takes the handler from the most derived
                // type that declares it; it is invoked with a null sender and EventArgs.Empty.
                MethodInfo m = t.GetMethod(handler, Any | BindingFlags.DeclaredOnly);
                if (m != null) { m.Invoke(f, new object[] { null, EventArgs.Empty }); return; }
            }
            throw new MissingMethodException(handler);
        }

        internal static object CallStatic(string type, string method, params object[] args)
        {
            // The type comes from the assembly holding frmStudentDetail, and the overload is
            // matched on the arguments' runtime types, so no argument may be null.
            return typeof(frmStudentDetail).Assembly.GetType(type).GetMethod(method, Any, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(null, args);
        }

        /// <summary>Runs a print and returns, as the Crystal stand-in prints them, the reports it
        /// handed to the printer selection dialog (which is then closed).</summary>
        internal static List<string> Printed(Action print)
        {
            List<ReportClass> reports = null;
            // The single step goes to the printer selection dialog, takes its ReportList and
            // closes it; if no dialog appears, reports stays null and the Select below throws.
            Drive(print, f => { reports = (List<ReportClass>)Field(f, "ReportList"); f.Close(); });
            return reports.Select(Print).ToList();
        }

        internal static string Print(ReportClass report)
        {
            // Prints one copy, collated, pages 0 to 0; the text returned is read from the file
            // named by ReportClass.LastPrintedFile.
            report.PrintToPrinter(1, true, 0, 0);
            return File.ReadAllText(ReportClass.LastPrintedFile);
        }

        internal static void LoadTotal()
        {
            // The caches are refilled from the server, so forms opened afterwards see the classes,
            // relationships, students and relatives that earlier tests added.
            Total.ClassList = ClassInfoManager_bs.GetClassInfo_List();
            Total.RelationshipList = StudentManager_bs.GetRelationship_List();
            Total.StudentList = StudentManager_bs.GetStudentInfo_List();
            Total.RelativeList = RelativeManager.GetRelativeInfo_List();
        }

        static DataTable QuickSheet(params string[][] rows)
        {
            DataTable dt = new DataTable();
            // The table has seven columns, the last being ClassSysNO; every row array must give a
            // value for each.
            foreach (string c in new[] { "班级", "学生姓名", "生日", "家长姓名", "手机号", "关系", "ClassSysNO" }) dt.Columns.Add(c);
            foreach (string[] r in rows) dt.Rows.Add(r);
            return dt;
        }

        [Fact]
        public void Result_ImportsOnlyTheRowsThatPassedTheCheck()
        {
            LoadTotal();
            DataSet ds = new DataSet();
            // This is the layout DataImportCheck.ImportStudent2 returns: problems, rows that
            // passed, rows refused.
            ds.Tables.Add(new DataTable { Columns = { "id", "row", "problem" }, Rows = { { "1", "第3行:", "卓二宝的手机号非法" } } });
            // Two passed rows for one child, one per parent.
            ds.Tables.Add(QuickSheet(new[] { "小一班", "卓一宝", "2020-03-08", "卓一妈", "13700000011", "妈妈", "1" },
                                     new[] { "小一班", "卓一宝", "2020-03-08", "卓一爸", "13700000012", "爸爸", "1" }));
            ds.Tables.Add(QuickSheet(new[] { "小一班", "卓二宝", "2020-05-01", "卓二妈", "137", "妈妈", "1" }));

            // The first step clicks import and the success box is answered; the second step closes
            // the form once the import step has ended.
            List<string> messages = Drive(() => new frmResult2(ds, Path.Combine(Path.GetTempPath(), "x.xls"), "1").ShowDialog(),
                f => Click(f, "btnImport_Click"), f => f.Close());

            Assert.Contains(messages, m => m.Contains("导入成功"));
            List<StudentInfo> students = StudentManager_bs.GetStudentInfo_List();
            StudentInfo imported = Assert.Single(students, s => s.basic.name == "卓一宝");
            Assert.DoesNotContain(students, s => s.basic.name == "卓二宝");
            // Both passed rows become one student carrying both parents, and the refused child is
            // never created.
            Assert.Equal(new[] { "卓一妈", "卓一爸" }, imported.relationshipList.Select(r => r.parent.name).OrderBy(n => n).ToArray());
        }

        [Fact]
        public void QuickAdd_RefusesAParentPhoneAlreadyRegistered()
        {
            LoadTotal();
            // The phone is taken first by another child's parent.
            StudentManager_bs.InsertStudentInfo(new StudentInfo { basic = new Student_Basic { name = "先来", class_id = 1 }, ext = new Student_Ext(),
                relationshipList = { Seed.Parent("先来妈", "13700000021") } });
            List<string> messages = Drive(() => new frmStudentDetail_Quick().ShowDialog(), f =>
            {
                Ctl<TextBox>(f, "txtName").Text = "后到";
                Ctl<TextBox>(f, "txtParentName").Text = "后到妈";
                Ctl<TextBox>(f, "txtPhone").Text = "13700000021";
                Ctl<TextBox>(f, "txtRelationship").Text = "妈妈";
                // The save must refuse the phone; its message box is answered and the next step
                // closes the form.
                Click(f, "btnSave_Click");
            }, f => f.Close());

            Assert.Contains(messages, m => m.Contains("13700000021 已存在"));
            Assert.DoesNotContain(StudentManager_bs.GetStudentInfo_List(), s => s.basic.name == "后到");
            // The refused save leaves behind neither the child nor the parent.
            Assert.DoesNotContain(RelativeManager.GetRelativeInfo_List(), r => r.basic.name == "后到妈");
        }

        [Fact]
        public void StudentDetail_EditMovesTheChildAndLinksANewParent()
        {
            LoadTotal();
            StudentManager_bs.InsertStudentInfo(new StudentInfo { basic = new Student_Basic { name = "转班生", class_id = 1, class_name = "小一班" }, ext = new Student_Ext { memo = "" },
                relationshipList = { Seed.Parent("转班妈", "13700000031", "0000880031") } });
            StudentInfo student = StudentManager_bs.GetStudentInfo_List().Single(s => s.basic.name == "转班生");

            Drive(() => new frmStudentDetail(false, student).ShowDialog(), f =>
            {
                // The class id is set as a long, 2L, to move the child to class 2.
                Ctl<ComboBox>(f, "cmbClass").SelectedValue = 2L;
                // Cells in grid order: relationship, name, phone, and the card left empty.
                Ctl<DataGridView>(f, "dgvRelative").Rows.Add("爸爸", "转班爸", "13700000032", "");
                Click(f, "btnSave_Click");
            });

            StudentInfo saved = StudentManager_bs.GetStudentInfo_List().Single(s => s.id == student.id);
            Assert.Equal(2, saved.basic.class_id);
            Assert.Equal(new[] { "转班妈", "转班爸" }, saved.relationshipList.Select(r => r.parent.name).OrderBy(n => n).ToArray());
            // The new grid row is also created as a relative with its phone.
            Assert.Contains(RelativeManager.GetRelativeInfo_List(), r => r.basic.phone == "13700000032");
        }

        [Fact]
        public void InputReason_RefusesAnEmptyReasonAndReturnsTheTypedOne()
        {
            string reason = null;
            // The first step clicks OK with no reason, raising a box; once that is answered the
            // form is free, and the second step types a padded reason.
            List<string> messages = Drive(() => reason = frmInputReason.GetReason(),
                f => Click(f, "btnOK_Click"),
                f => { Ctl<TextBox>(f, "txtReason").Text = " 家长申请减免 "; Click(f, "btnOK_Click"); });

            Assert.Contains(messages, m => m.Contains("请输入理由"));
            // The leading and trailing spaces are trimmed from the returned reason.
            Assert.Equal("家长申请减免", reason);
        }

        [Fact]
        public void GoodsQuery_ReturnsTheChosenMatch()
        {
            DataTable matches = new DataTable { Columns = { "SysNO", "ShortName", "Name", "Unit", "Memo" } };
            matches.Rows.Add("7", "dm", "大米", "斤", "");
            matches.Rows.Add("8", "dmf", "大米粉", "袋", "");
            GoodsInfo goods = null;
            // dm is the typed query and 3 the warehouse id, which is copied into the returned
            // GoodsInfo.
            Drive(() => goods = frmGoodsInfoQuery.GetGoodsInfo(matches, "dm", "3"), f =>
            {
                DataGridView grid = Ctl<DataGridView>(f, "dgvQuery");
                // Row 1 is 大米粉, with SysNO 8 and unit 袋.
                grid.Rows[1].Selected = true;
                Click(f, "btnOK_Click");
            });
            Assert.Equal("8", goods.SysNO);
            Assert.Equal("袋", goods.Unit);
            Assert.Equal("3", goods.WarehouseSysNO);
        }

        [Fact]
        public void InGardenDetail_ListsTheChildsSwipesOfToday()
        {
            LoadTotal();
            StudentInfo student = StudentManager_bs.InsertStudentInfo(new StudentInfo { basic = new Student_Basic { name = "刷卡生", class_id = 1 }, ext = new Student_Ext(),
                relationshipList = { Seed.Parent("刷卡妈", "13700000041", "0000880041") } });
            // One swipe of the parent's card, stamped now, is uploaded so today's detail holds
            // exactly that row.
            HTTPSManager.Upload(URLManager.URL_CardRecord_Parent, "{\"card_no\":\"0000880041\",\"notice_type\":1,\"timestamp\":" + VELLENO.Common.CommonOperation.GetTimeStamp() + "}");

            DataTable shown = null;
            Drive(() => new frmCurrentInGardenDetail(student.id.ToString(), "1", "刷卡生").ShowDialog(),
                f => { shown = (DataTable)Ctl<DataGridView>(f, "dgvDetail").DataSource; f.Close(); });

            DataRow row = Assert.Single(shown.Rows.Cast<DataRow>());
            Assert.Equal("0000880041", row["CardNumber"]);
            Assert.Equal("刷卡妈", row["CarderName"]);
        }

        /// <summary>Menu 901 (200 g) is made of 120 g egg (501) and 80 g tomato (502).</summary>
        static void DietTables()
        {
            // The rows are added after InitTotalOthers, by column position.
            CommonBiz.InitTotalOthers();
            Total.dtMenu_Fake.Rows.Add("901", "1", "番茄炒蛋", "200");
            Total.dtNutrition_Fake.Rows.Add("501", "1", "鸡蛋");
            Total.dtNutrition_Fake.Rows.Add("502", "1", "番茄");
            Total.dtRelationship_Fake.Rows.Add("1", "901", "501", "120");
            Total.dtRelationship_Fake.Rows.Add("2", "901", "502", "80");
        }

        static void Arrange(string date, string type, string weight)
        {
            DietArrangeMaster m = new DietArrangeMaster { MenuSysNO = "901", MenuName = "番茄炒蛋", ArrangeType = type, ArrangeDate = date };
            // One weight entry, for grade 15.
            m.WeightList.Add(new DietArrangeItem { GradeSysNO = "15", Weight = weight });
            DietArrangeManager.InsertArrangeList(new List<DietArrangeMaster> { m });
        }

        [Fact]
        public void DietArrangeDetail_SaveReplacesTheMenusOfTheDay()
        {
            DietTables();
            // Seeds a type B arrangement of 50 g, which the save must remove.
            Arrange("2024-05-06", "B", "50");
            Drive(() => new frmDietArrangeDetail(true, "2024-05-06").ShowDialog(), f =>
            {
                // Clearing the form's dtArrange drops the loaded B row before the L row is added.
                Ctl<DataTable>(f, "dtArrange").Rows.Clear();
                Ctl<ComboBox>(f, "cmbType").SelectedValue = "L";
                Ctl<ComboBox>(f, "cmbMenu").SelectedValue = "901";
                Ctl<TextBox>(f, "txtWeight").Text = "150";
                Click(f, "btnAdd_Click");
                Click(f, "btnSave_Click");
            });

            // Single shows that the day now holds only the L arrangement of 150 g.
            DietArrangeMaster saved = Assert.Single(DietArrangeManager.GetArrangeList("2024-05-06"));
            Assert.Equal("L", saved.ArrangeType);
            Assert.Equal("150", saved.WeightList[0].Weight);
        }

        [Fact]
        public void DietPurchaseList_PrintsEachIngredientForTheDiners()
        {
            DietTables();
            Arrange("2024-05-07", "L", "100");
            List<ReportClass> reports = null;
            Drive(() => new frmDietArrangeManagement().ShowDialog(), f =>
            {
                Ctl<MonthCalendar>(f, "monthCalendar1").SetDate(new DateTime(2024, 5, 7));
                // With 30 diners, 60 g × 30 = 1800 g of egg and 40 g × 30 = 1200 g of tomato,
                // printed as 1.800 and 1.200.
                Ctl<NumericUpDown>(f, "nmuNumber").Value = 30;
                // The print opens the printer dialog, whose step takes ReportList and closes it;
                // the third step closes the management form.
                Click(f, "btnPrintNutrition_Click");
            }, f => { reports = (List<ReportClass>)Field(f, "ReportList"); f.Close(); }, f => f.Close());

            string text = Print(Assert.Single(reports));
            Assert.Contains("txtArrangeDate: 2024-05-07", text);
            // 100 g of the 200 g menu: 60 g egg and 40 g tomato a diner
            Assert.Contains("鸡蛋\t1.800", text);
            Assert.Contains("番茄\t1.200", text);
        }

        /// <summary>The printer dialog's step: prints on the printer a user picks; this machine has none installed.</summary>
        static void PrintOnReceiptPrinter(Form f)
        {
            ComboBox printers = Ctl<ComboBox>(f, "cmbPrinterList");
            // Items.Add returns the new item's index, which is then selected.
            printers.SelectedIndex = printers.Items.Add("收据打印机");
            Click(f, "btnPrint_Click");
            // the remembered pick would point past the installed printers in the next dialog
            f.GetType().GetField("LastSelectedIndex", Any).SetValue(null, 0);
            f.Close();
        }

        [Fact]
        public void Receipt_IsSavedAndPrintedOnTheChosenPrinter()
        {
            LoadTotal();
            // The student gets an external number, S0302, which the print must show.
            StudentInfo student = StudentManager_bs.InsertStudentInfo(new StudentInfo { basic = new Student_Basic { name = "交费生", class_id = 1, class_name = "小一班" }, ext = new Student_Ext { student_id = "S0302" } });
            // The caches are reloaded after the insert so that cmbStudent lists the new student.
            LoadTotal();
            string shown = null;
            List<string> messages = Drive(() => new frmReceipt_And_Print().ShowDialog(), f =>
            {
                // The serial number shown before saving must equal both the saved receipt's serial
                // and the printed one.
                shown = Ctl<Label>(f, "lblSerialNumber").Text;
                Ctl<ComboBox>(f, "cmbStudent").SelectedValue = student.id.ToString();
                // A line of 800 with count 1.
                Ctl<DataGridView>(f, "dgvReceipt").Rows.Add("学费", "￥ 800", "1", "￥ 800", "", "3");
                Click(f, "btnPrint_Click");
            }, PrintOnReceiptPrinter, f => f.Close());

            Assert.Contains(messages, m => m.Contains("打印完成"));
            // The saved receipt belongs to the student, has one item and keeps the shown serial.
            Assert.Contains(DALDEFEN.ClientBiz.Financial.FinancialReceiptManager_bs.Get_List(), r => r.student_id == student.id && r.items.Count == 1 && r.serial_number == shown);
            // The last print written is the receipt from PrintOnReceiptPrinter.
            string text = File.ReadAllText(ReportClass.LastPrintedFile);
            Assert.Contains("Printer: 收据打印机", text);
            Assert.Contains("txtStudentName: 交费生", text);
            Assert.Contains("txtStudentID: S0302", text);
            Assert.Contains("txtSerialNumber: " + shown, text);
            Assert.Contains("学费\t￥ 800\t1\t￥ 800", text);
        }

        [Fact]
        public void Receipt_ADeletedLineLeavesThePrintedTotal()
        {
            LoadTotal();
            StudentInfo student = StudentManager_bs.InsertStudentInfo(new StudentInfo { basic = new Student_Basic { name = "退项生", class_id = 1, class_name = "小一班" }, ext = new Student_Ext { student_id = "S0303" } });
            LoadTotal();
            Drive(() => new frmReceipt_And_Print().ShowDialog(), f =>
            {
                Ctl<ComboBox>(f, "cmbStudent").SelectedValue = student.id.ToString();
                DataGridView grid = Ctl<DataGridView>(f, "dgvReceipt");
                // Lines of 800 and 300, so the total would be 1100 until the 300 line is deleted.
                grid.Rows.Add("学费", "￥ 800", "1", "￥ 800", "", "3");
                grid.Rows.Add("餐费", "￥ 300", "1", "￥ 300", "", "4");
                // a count edited: the total holds both lines
                f.GetType().GetMethod("dgvReceipt_CellEndEdit", Any).Invoke(f, new object[] { grid, new DataGridViewCellEventArgs(2, 1) });
                // the editor opened on the first line before its text was added is not committed
                grid.CancelEdit();
                // The current cell moves to the 300 line, which is the one the delete removes.
                grid.CurrentCell = grid.Rows[1].Cells[0];
                Click(f, "mnuItem_Delete_Click");
                // Pending messages from the delete are processed before printing.
                Application.DoEvents();
                Click(f, "btnPrint_Click");
            }, PrintOnReceiptPrinter, f => f.Close());

            // 1100 less the deleted 300 leaves 800.00 printed as the total.
            Assert.Contains("txtTotalSUMValue: ￥ 800.00", File.ReadAllText(ReportClass.LastPrintedFile));
        }

        [Fact]
        public void StudentSum_PrintsOneReportPerClassWithTheSummaryColumns()
        {
            // Two children of one class; the second has no parent name.
            DataTable grid = new DataTable { Columns = { "id", "name", "ClassName", "relativeName" } };
            grid.Rows.Add("1", "甲", "小一班", "甲妈");
            grid.Rows.Add("2", "乙", "小一班", "");
            // Reached by reflection; the overload is chosen by the argument's runtime type,
            // List<DataTable>.
            List<string> texts = Printed(() => CallStatic("VELLENO.Client.Report.FileReportManager", "PrintReport_StudentSUM", new List<DataTable> { grid }));

            string text = Assert.Single(texts);
            // Two rows give 共2人.
            Assert.Contains("txtTotalPeople: 共2人", text);
            Assert.Contains("甲\t\t\t小一班\t\t\t甲妈\t", text);
            Assert.DoesNotContain("\tid\t", text);
        }
    }

    static class Seed
    {
        /// <summary>A parent inserted through RelativeManager, linked by the returned relationship.</summary>
        public static Relationship Parent(string name, string phone, string card = "")
        {
            RelativeInfo rel = new RelativeInfo { basic = new Relative_Basic { name = name, phone = phone }, ext = new Relative_Ext { memo = "" }, card = card, relationship = "妈妈" };
            // The link uses the basic record the insert returns, not the one built here; the card
            // defaults to empty and the relationship is always 妈妈.
            return new Relationship { parent = RelativeManager.InsertRelativeInfo(rel).basic, card = card, relationship = "妈妈" };
        }
    }
}
