// Tests of the 前台管理 and 短信管理 screens, each opened as frmNewMain opens a menu entry, against the cloud
// stand-in (with its SMS gateway) and the ID-card reader and USB camera stand-ins.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DALDEFEN.ClientBiz;
using DALDEFEN.ClientBiz.Files;
using DALDEFEN.ClientBiz.FrontDesk;
using DALDEFEN.ClientBiz.SMS;
using DALDEFEN.ClientBiz.SystemSetting;
using CloudStub;
using Interface.Persistence;
using VELLENO.Common;
using VELLENO.Client.UI.Files;
using Xunit;
using static Tests.DialogTests;

namespace Tests
{
    /// <summary>
    /// Tests in the "Cloud" collection run one at a time under xUnit. These tests change shared
    /// static state, such as Total, SMSManager's settings and the CloudServer.Current message list,
    /// so running them at once would mix their results.
    /// </summary>
    [Collection("Cloud")]
    public class FrontDeskSmsTests
    {
        /// <summary>
        /// Builds the form from its full type name, looked up in the assembly that holds
        /// frmStudentDetail, and shows it modally through Drive, which runs the given steps on it.
        /// If that assembly has no such type, CreateInstance returns null and the ShowDialog call
        /// throws.
        /// </summary>
        static List<string> Open(string module, params Action<Form>[] steps)
        {
            return Drive(() => ((Form)typeof(frmStudentDetail).Assembly.CreateInstance(module)).ShowDialog(), steps);
        }

        /// <summary>The message boxes shown, one for each expected text, in that order.</summary>
        static void InOrder(List<string> messages, params string[] expected)
        {
            // Zip pairs texts by position, so the counts must match and each message must contain
            // the text at the same index. A missing, extra or reordered box fails, and the failure
            // text lists every message joined with " | ".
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
                // With no child selected, the first save must stop at "请选择幼儿".
                Ctl<ComboBox>(f, "cmbStudent").SelectedIndex = -1;
                Click(f, "btnSave_Click");
                Ctl<ComboBox>(f, "cmbStudent").SelectedValue = child.id;
                // The second save signs the child in. The third save repeats it for a child whose
                // status is already "in", so it must be refused with "该幼儿已在园".
                Click(f, "btnSave_Click");
                Click(f, "btnSave_Click");
                f.Close();
            });

            InOrder(messages, "请选择幼儿", "忘卡生 入园签卡成功", "该幼儿已在园");
            // Both the stored record and the in-memory Total.StudentList must show "in", so
            // updating only one of them fails.
            Assert.Equal("in", StudentManager_bs.GetStudentInfo_Single(child.id.ToString()).check_status);
            Assert.Equal("in", Total.StudentList.Single(s => s.id == child.id).check_status);
        }

        [Fact]
        public void Visitor_RegisteredFromTheCardCarriesItsNameAndNumber()
        {
            DataEnumerationManager_bs.InitEnum();
            // a card laid on the reader
            string card = CommonData.TempImagePath + "IDCard.txt";
            File.WriteAllText(card, "Name=来访乙\nSex=女\nIDCardNo=440305199202022345\n");
            Open("DALDEFEN.ClientBiz.FrontDesk.frmVisitorManagement", f =>
            {
                // Polls up to 100 times at 50 ms, about five seconds. Application.DoEvents lets
                // the form handle pending messages while the test thread waits for the first
                // card's name to appear.
                for (int i = 0; i < 100 && Ctl<TextBox>(f, "txtName").Text == ""; i++) { Application.DoEvents(); Thread.Sleep(50); }
                // the reader goes on reading: a card laid after the first one takes its place
                File.WriteAllText(card, "Name=来访甲\nSex=男\nIDCardNo=440305199001011234\n");
                // Waits for the second card's name, which shows that the form keeps reading after
                // the first card.
                for (int i = 0; i < 100 && Ctl<TextBox>(f, "txtName").Text != "来访甲"; i++) { Application.DoEvents(); Thread.Sleep(50); }
                Click(f, "btnPhoto_Click");
                Click(f, "btnSave_Click");
                f.Close();
            });
            // Removes the card so later tests find nothing on the reader.
            File.Delete(card);

            VisitorInfo v = Assert.Single(VisitorManager.Get_List(), x => x.name == "来访甲");
            // The saved number comes from the second card, not the first.
            Assert.Equal("440305199001011234", v.certification_number);
            Assert.Equal("身份证", v.certification_type);
            Assert.NotNull(CommonOperation.DownloadPicture_Image(v.photo_record));
        }

        [Fact]
        public void Notification_PublishedReachesTheTablets()
        {
            LoadTotal();
            Open("DALDEFEN.ClientBiz.FrontDesk.frmNotification", f =>
            {
                // SelectedValue is set as a long (2L) to match the type of the combo box's values.
                Ctl<ComboBox>(f, "cmbClass").SelectedValue = 2L;
                Ctl<TextBox>(f, "txtTitle").Text = "消防演练";
                Ctl<TextBox>(f, "txtContent").Text = "周五上午十点全园消防演练";
                Click(f, "btnSave_Click");
                f.Close();
            });

            // the list that SimServer's tablet services read
            internal_notification_bs n = Assert.Single(InternalNotificationManager_bs.notificationList, x => x.title == "消防演练");
            Assert.Equal("周五上午十点全园消防演练", n.content);
            Assert.Equal(2, n.class_id);

            // a tablet of class 2 confirms it, and another tablet's call leaves that on class 2's list
            SimServer.Biz.StudentStatusManager.RefreshNotificationList();
            // The class-2 tablet confirms notification n before its list is read.
            SimServer.Biz.ServiceAndroidManager.OnNotificationResponse(n.id.ToString(), "2");
            NotificationAndroid forClass2 = Assert.Single(SimServer.Biz.ServiceAndroidManager.GetNotification("2"), x => x.NotificationSysNO == n.id.ToString());
            // This asserts after the "-1" call, so that call must leave class 2's ConfirmStatus at
            // "1".
            SimServer.Biz.ServiceAndroidManager.GetNotification("-1");
            Assert.Equal("1", forClass2.ConfirmStatus);
        }

        [Fact]
        public void SendMessage_RefusesACensoredWordAndSendsTheBatchToEveryRecipient()
        {
            LoadTotal();
            // Loads the employees that btnAddEmployees_Click adds as recipients.
            Total.EmployeeList = EmployeeManager_bs.Get_List();
            SMSManager.GetSchoolConfig();
            int before = CloudServer.Current.SmsMessages.Count;
            string[] phones = null;
            List<string> messages = Open("VELLENO.Client.UI.MobileMessage.frmSendMessage", f =>
            {
                Ctl<ComboBox>(f, "cmbClass").SelectedValue = 1L;
                Click(f, "btnAddParents_Click");
                Click(f, "btnAddEmployees_Click");
                // Reads the recipients' numbers from the 手机号 column before any send.
                phones = Ctl<DataTable>(f, "dtRecipients").Rows.Cast<DataRow>().Select(r => (string)r["手机号"]).ToArray();
                Ctl<TextBox>(f, "txtContent").Text = "恭喜中奖";
                Click(f, "btnSend_Click");
                Ctl<TextBox>(f, "txtContent").Text = "明天放假一天";
                Click(f, "btnSend_Click");
                f.Close();
            });

            // The first send must be refused with a message naming [中奖]. The second must report
            // one recipient per captured phone.
            InOrder(messages, "[中奖]", "已发送给" + phones.Length + "人");
            List<Newtonsoft.Json.Linq.JObject> sent = CloudServer.Current.SmsMessages.Skip(before).ToList();
            // Both lists are sorted before comparing, so order does not matter. Each recipient
            // must get exactly one message, with no extra numbers.
            Assert.Equal(phones.OrderBy(p => p), sent.Select(m => (string)m["Mobile"]).OrderBy(p => p));
            // The gateway text ends with the signature in 【】, while the stored record on the next
            // line keeps the bare content.
            Assert.All(sent, m => Assert.Equal("明天放假一天【" + SMSManager.Signature + "】", (string)m["Content"]));
            // The record joins the phones with commas in the table's row order.
            Assert.Contains(SMSManager.Get_Record_List(), r => r.phone_list == string.Join(",", phones) && r.content == "明天放假一天");
        }

        [Fact]
        public void MessageQuery_FindsTheSentMessagesByPhone()
        {
            SMSManager.Insert_Record(new SMSRecord { phone_list = "13911110001,13911110002", content = "家长会通知", created_at = CommonOperation.GetTimeStamp() });
            SMSManager.Insert_Record(new SMSRecord { phone_list = "13911110003", content = "缴费提醒", created_at = CommonOperation.GetTimeStamp() });
            DataTable shown = null;
            Open("VELLENO.Client.UI.MobileMessage.frmMobileMessageQuery", f =>
            {
                // This number is the second entry in a comma-separated list. The query must look
                // inside such lists, and it must not return the 缴费提醒 record.
                Ctl<TextBox>(f, "txtPhone").Text = "13911110002";
                Click(f, "btnQuery_Click");
                shown = (DataTable)Ctl<DataGridView>(f, "dgvMessage").DataSource;
                f.Close();
            });

            Assert.Equal("家长会通知", Assert.Single(shown.Rows.Cast<DataRow>())["内容"]);
        }

        [Fact]
        public void MessageBaseSetup_SavesTheSignatureAndShowsTheBalance()
        {
            string balance = null;
            List<string> messages = Open("VELLENO.Client.UI.MobileMessage.frmMobileMessageBaseSetup", f =>
            {
                Assert.Equal("kg8901", Ctl<TextBox>(f, "txtUserID").Text);
                Ctl<TextBox>(f, "txtSignature").Text = "幼乐宝示范园";
                Click(f, "btnSave_Click");
                // The balance is read after the save.
                balance = Ctl<Label>(f, "lblBalance").Text;
                f.Close();
            });
            // Reads the saved signature first, then restores the settings before any assertion. A
            // failed assertion would otherwise leave the changed signature for later tests in the
            // collection.
            string saved = SMSManager.Signature;
            SMSManager.SaveSMSConfig("kg8901", "sms8901", "幼乐宝");

            InOrder(messages, "保存成功");
            Assert.Equal("幼乐宝示范园", saved);
            // The balance must be one or more digits followed by 条, for example "120条".
            Assert.Matches("^[0-9]+条$", balance);
        }
    }
}
