// Tests of faults in the log, the print files, the work-shift calendar, the diet grids and the receipt grid.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VELLENO.Client.UI.Files;
using VELLENO.ClientBiz.Diet;
using VELLENO.Common;
using VELLENO.Interfaces.Persistence;
using Xunit;
using static Tests.DialogTests;

namespace Tests
{
    /// <summary>
    /// Runs in the same Cloud collection as the other test classes, so these tests never run
    /// alongside theirs.
    /// </summary>
    [Collection("Cloud")]
    public class FaultTests
    {
        static Form Screen(string moduleName)
        {
            return (Form)typeof(frmStudentDetail).Assembly.CreateInstance(moduleName);
        }

        [Fact]
        public void AnErrorShownToTheUserIsWrittenToTheLog()
        {
            // A GUID in the mark makes it unique, so no older entry in today's log can satisfy the
            // check.
            string mark = "日志测试 " + Guid.NewGuid();
            List<string> messages = Drive(() => MsgManager.OnError(new Exception(mark)));

            Assert.Contains(messages, m => m.Contains("查看日志"));
            // The log file is named by today's date under ServerLogPath.
            Assert.Contains(mark, File.ReadAllText(LogManager.ServerLogPath + DateTime.Now.ToString("yyyy-MM-dd") + "-Log.txt"));
        }

        [Fact]
        public void ReportsPrintedTogetherEachKeepTheirFile()
        {
            // A unique printer name lets the check below pick out only this test's print files
            // from the temp folder.
            string printer = "打印机 " + Guid.NewGuid();
            string[] classes = { "小一班", "小二班", "小三班" };
            List<DataTable> grids = classes.Select(c => new DataTable { Columns = { "id", "name", "ClassName", "relativeName" }, Rows = { { "1", "某生", c, "" } } }).ToList();
            // Going two seconds back leaves a margin; only .txt files written since then are
            // considered.
            DateTime start = DateTime.Now.AddSeconds(-2);
            Drive(() => CallStatic("VELLENO.Client.Report.FileReportManager", "PrintReport_StudentSUM", grids), f =>
            {
                ComboBox printers = Ctl<ComboBox>(f, "cmbPrinterList");
                printers.SelectedIndex = printers.Items.Add(printer);
                Click(f, "btnPrint_Click");
                // The added printer exists only in this dialog's list, so the static
                // LastSelectedIndex is put back to 0 before the dialog closes.
                f.GetType().GetField("LastSelectedIndex", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static).SetValue(null, 0);
                f.Close();
            });

            string[] texts = Directory.GetFiles(Path.GetTempPath(), "*.txt").Where(p => File.GetLastWriteTime(p) >= start)
                .Select(p => File.ReadAllText(p)).Where(t => t.Contains(printer)).ToArray();
            Assert.Equal(classes.Length, texts.Length);
            // Each class name, set off by tabs as a column value, appears in exactly one file, so
            // the three reports did not share or overwrite one file.
            foreach (string c in classes) Assert.Single(texts, t => t.Contains("\t" + c + "\t"));
        }

        [Fact]
        public void WorkShiftCalendar_ClickingAWeekdayMarksItOff()
        {
            // Starts at the first day of this month and moves forward to the first Wednesday: a
            // month that starts on a Friday gives the 6th.
            DateTime day = DateTime.Today.AddDays(1 - DateTime.Today.Day);
            while (day.DayOfWeek != DayOfWeek.Wednesday) day = day.AddDays(1);
            System.Collections.Hashtable checkDates = null;
            Drive(() => new DALDEFEN.ClientBiz.Attendance.frmWorkCheckSetDetail().ShowDialog(), f =>
            {
                Control calendar = Ctl<Control>(f, "mcUI");
                // the days get their default colours as they are drawn
                calendar.Refresh();
                // DayRect is non-public, so reflection finds the day's cell; the click goes to its
                // centre through OnMouseClick because no real mouse is used.
                System.Drawing.Rectangle cell = (System.Drawing.Rectangle)calendar.GetType().GetMethod("DayRect", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(calendar, new object[] { day });
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(calendar, new object[] { new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0) });
                checkDates = Ctl<System.Collections.Hashtable>(f, "htCheckDates");
                f.Close();
            });

            Assert.Equal("-1", checkDates[day.ToString("yyyy-MM-dd")]);
            // The clicked day holds "-1" and is the only date in the table.
            Assert.Equal(1, checkDates.Count);
        }

        [Fact]
        public void DietArrangement_DayGridsShowTheMenuAndItsSavedWeight()
        {
            DALDEFEN.ClientBiz.CommonBiz.InitTotalOthers();
            // The menu row goes into the loaded menu table, and the arrangement below refers to it
            // by the same id, 911.
            DALDEFEN.ClientBiz.Total.dtMenu_Fake.Rows.Add("911", "1", "米饭", "150");
            DietArrangeMaster m = new DietArrangeMaster { MenuSysNO = "911", MenuName = "米饭", ArrangeType = "L", ArrangeDate = "2024-06-03" };
            m.WeightList.Add(new DietArrangeItem { GradeSysNO = "15", Weight = "150" });
            DietArrangeManager.InsertArrangeList(new List<DietArrangeMaster> { m });

            DataGridView lunch = null;
            Drive(() => Screen("VELLENO.Client.UI.Diet.frmDietArrangeManagement").ShowDialog(), f =>
            {
                // Selecting the day makes the screen load that day's arrangements into its grids.
                Ctl<MonthCalendar>(f, "monthCalendar1").SetDate(new DateTime(2024, 6, 3));
                lunch = Ctl<DataGridView>(f, "dgvLunch");
                f.Close();
            });

            Assert.Equal(new[] { "菜谱", "重量" }, lunch.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText).ToArray());
            DataGridViewRow row = Assert.Single(lunch.Rows.Cast<DataGridViewRow>());
            Assert.Equal("150", row.Cells[1].FormattedValue);
            // The weight column must be wide enough to show its value.
            Assert.True(lunch.Columns[1].Width > 50);
        }
    }
}
