// Tests of the 前台管理 and 短信管理 screens, each opened as frmNewMain opens a menu entry, against the cloud
// stand-in (with its SMS gateway) and the ID-card reader and USB camera stand-ins.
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
    public class FrontDeskSmsTests
    {
        static List<string> Open(string module, params Action<Form>[] steps)
        {
            return Drive(() => ((Form)typeof(frmStudentDetail).Assembly.CreateInstance(module)).ShowDialog(), steps);
        }

        /// <summary>The message boxes shown, one for each expected text, in that order.</summary>
        static void InOrder(List<string> messages, params string[] expected)
        {
            Assert.True(messages.Count == expected.Length && expected.Zip(messages, (e, m) => m.Contains(e)).All(ok => ok), string.Join(" | ", messages));
        }

        [Fact]
        public void HandRecord_SignsTheChildIn()
        {
            LoadTotal();
            StudentInfo child = StudentManager_bs.InsertStudentInfo(new StudentInfo { basic = new Student_Basic { name = "忘卡生", class_id = 1 }, ext = new Student_Ext(),
                relationshipList = { Seed.Parent("忘卡妈", "13700000051", "0000880051") } });
            List<string> messages = Open("DALDEFEN.ClientBiz.FrontDesk.frmHandRecord", f =>
            {
                Ctl<ComboBox>(f, "cmbClass").SelectedValue = 1L;
                Ctl<ComboBox>(f, "cmbStudent").SelectedIndex = -1;
                Click(f, "btnSave_Click");
                Ctl<ComboBox>(f, "cmbStudent").SelectedValue = child.id;
                Click(f, "btnSave_Click");
                Click(f, "btnSave_Click");
                f.Close();
            });

            InOrder(messages, "请选择幼儿", "忘卡生 入园签卡成功", "该幼儿已在园");
            Assert.Equal("in", StudentManager_bs.GetStudentInfo_Single(child.id.ToString()).check_status);
            Assert.Equal("in", Total.StudentList.Single(s => s.id == child.id).check_status);
        }
    }
}
