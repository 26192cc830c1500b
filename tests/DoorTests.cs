// Tests of the door terminals: the stand-ins (stubs/Door, stubs/XGDoor) run in-process against SimServer's services,
// their live swipes go through RealtimeManager to the cloud stand-in; and the two screens 门口机管理 and 实时刷卡.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DALDEFEN.ClientBiz;
using DALDEFEN.ClientBiz.Attendance;
using DALDEFEN.ClientBiz.Files;
using DALDEFEN.ClientBiz.HttpR;
using DoorStub;
using Interface.Persistence;
using Newtonsoft.Json.Linq;
using SimServer;
using VELLENO.Client.UI.Files;
using VELLENO.Common;
using XGDoorStub;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The tests share the Cloud collection, so xUnit runs them one at a time against one
    /// CloudFixture; each test uses its own card numbers because the cloud keeps its records from
    /// test to test.
    /// </summary>
    [Collection("Cloud")]
    public class DoorTests
    {
        /// <summary>
        /// One XG door serves the whole run: the first constructor starts it and nothing here stops
        /// it. Tests reach it through Xg(), which reconnects it first.
        /// </summary>
        static XGDoor xg;

        /// <summary>
        /// xUnit makes a new instance for every fact, so this setup and the sign-in run before each
        /// test, not once for the class.
        /// </summary>
        public DoorTests(CloudFixture cloud)
        {
            // SimServer's services and realtime loop, started once as SimServerTests starts them
            new SimServerTests(cloud);
            // signed in as the program signs in (an unknown card's record names the signed-in user)
            VELLENO.Client.UI.frmLogin.Login("admin", "admin8901");
            // The _UploadRealtime flag is non-public and static, so reflection sets it to true;
            // the tests below wait for swipe records in the cloud and depend on it.
            typeof(AppConst).GetField("_UploadRealtime", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, true);
            // The lock stops two constructors from both seeing null and starting the door twice on
            // the same port.
            lock (typeof(DoorTests)) if (xg == null) xg = XGDoor.Start(8104);
        }

        /// <summary>The XG door stand-in, connected through LanleDorManager.</summary>
        static XGDoor Xg()
        {
            // Connect returns its failures, so an empty list means the door is connected.
            // Connecting on every call means a test does not depend on which test ran before it.
            Assert.Empty(LanleDorManager.Connect(new List<LanleDorDoor> { new LanleDorDoor { Name = "XG门", IP = "127.0.0.1", Port = "8101" } }));
            return xg;
        }

        /// <summary>A new child of 小一班 with one parent per card, loaded as the program loads them.</summary>
        static StudentInfo Child(string name, params string[] cards)
        {
            // Each card gets a parent named after the child plus its index, and a phone built from
            // the card's last four digits: for "0000990021", Substring(6) is "0021" and the phone
            // is "13700990021".
            StudentInfo s = StudentManager_bs.InsertStudentInfo(new StudentInfo { basic = new Student_Basic { name = name, class_id = 1, class_name = "小一班" }, ext = new Student_Ext(),
                relationshipList = cards.Select((c, i) => Seed.Parent(name + "家长" + i, "1370099" + c.Substring(6), c)).ToList() });
            CommonBiz.InitTotalStudent();
            return s;
        }

        /// <summary>
        /// Adds a hardware row and returns it as the Type_A_Machine the door managers take; port
        /// 3423 is the port these tests start their Door objects on.
        /// </summary>
        static Type_A_Machine AgDoor(string name)
        {
            HardwareManager_bs.Insert(new hardware { name = name, ip = "127.0.0.1", port = 3423, machine_type = 1, channel_1_camera = -1, IgnoreList = { "id" } });
            // The store assigns the id (IgnoreList leaves it out), so the row is read back; Last
            // picks the newest row if the name already exists.
            hardware h = HardwareManager_bs.Get_Full_List_A().Last(x => x.name == name);
            return new Type_A_Machine { SysNO = h.id.ToString(), Name = h.name, IP = h.ip, Port = "3423" };
        }

        /// <summary>The records the cloud holds for a card under a URL, waited for until there are at least 'least'.</summary>
        static List<JObject> Cloud(string url, string card, int least)
        {
            List<JObject> found = null;
            // Polls up to 300 times with 100 ms pauses, about 30 seconds plus request time. It
            // returns the last fetch even when that fetch has fewer than 'least' records, so the
            // caller's own assertion reports the shortfall.
            for (int i = 0; i < 300; i++)
            {
                // A record carries card_no either at its top level or inside check_info; the ??
                // uses the top-level value when it is present.
                found = JArray.Parse(HTTPSManager.Get(url)).Cast<JObject>().Where(o => (string)(o["card_no"] ?? o["check_info"]["card_no"]) == card).ToList();
                if (found.Count >= least) break;
                Thread.Sleep(100);
            }
            return found;
        }

        [Fact]
        public void AgDoor_ConnectUploadPeopleAndASwipeReachTheCloud()
        {
            StudentInfo child = Child("门卫童", "0000990001");
            // The third argument is the port the door calls back on; the connect-failure test
            // below passes 1 to make that fail. 3423 matches AgDoor's row.
            Door door = Door.Start(1, 3423, 8090);
            try
            {
                List<Type_A_Machine> doors = new List<Type_A_Machine> { AgDoor("大门") };
                // Upload needs the doors connected first; both calls return their failures, so
                // empty means every door succeeded.
                Assert.Empty(Type_A_MachineManager.Connect(doors));
                Assert.Empty(Type_A_MachineManager.UploadAllUserInfo(doors));
                Assert.Equal("门卫童家长0", door.People["0000990001"]);
                Assert.Equal("王芳", door.People["0001000001"]);

                door.Swipe("0000990001");
                // Exactly one record exists for the card; notice_type 1 marks the swipe that
                // brings the child in and 0 the swipe that takes it out, as the next test shows.
                JObject check = Assert.Single(Cloud(URLManager.URL_CardRecord_Parent, "0000990001", 1));
                Assert.Equal(1, (int)check["notice_type"]);
                Assert.NotEqual("", (string)check["record_url"]);
                // 今日入园: the child is in
                DataTable inGarden = CurrentInGardenStausQuery.GetInGardenStausInfo_Student("1", "2", new VELLENO.Common.CommonForm.ucCommonProgress());
                Assert.Contains(inGarden.Rows.Cast<DataRow>(), r => (string)r["DisplayName"] == "门卫童");
            }
            finally { door.Stop(); }
        }
    
        [Fact]
        public void Swipes_ARepeatWithin30sIsDroppedAndTheNextSwipeTakesTheChildOut()
        {
            Child("轮换童", "0000990021", "0000990022");
            Xg().Swipe("0000990021");
            Assert.Equal(1, (int)Assert.Single(Cloud(URLManager.URL_CardRecord_Parent, "0000990021", 1))["notice_type"]);
            // The same card again, well within 30 seconds; the pause lets it be handled before the
            // other parent's swipe, so the order of the two is fixed.
            xg.Swipe("0000990021");
            Thread.Sleep(300);
            // the other parent's swipe: the child, now in, goes out
            xg.Swipe("0000990022");
            Assert.Equal(0, (int)Assert.Single(Cloud(URLManager.URL_CardRecord_Parent, "0000990022", 1))["notice_type"]);
            // Cloud returns as soon as one record exists, so this pause is what gives a repeat
            // that was not dropped time to show up as a second record.
            Thread.Sleep(500);
            Assert.Single(Cloud(URLManager.URL_CardRecord_Parent, "0000990021", 1));
        }

        [Fact]
        public void Swipe_OfAnUnknownCardGoesToErrorCard()
        {
            Xg().Swipe("0000990099");
            xg.Swipe("0000990098");
            JObject error = Assert.Single(Cloud(URLManager.URL_ErrorCardCheck, "0000990099", 1));
            // With least 0 the first fetch satisfies the loop, so this checks once, without
            // waiting, that the unknown card has no parent record.
            Assert.Empty(Cloud(URLManager.URL_CardRecord_Parent, "0000990099", 0));
            // the tablets list both unknown cards: the second swipe does not replace the first
            List<string> listed = null;
            // Waits up to 5 seconds for the second card to reach SimServer's record list, then
            // checks that the first card is still listed.
            for (int i = 0; i < 50; i++)
            {
                listed = SimServer.Biz.StudentStatusManager.GetRecordListInternal().Select(r => r.RelativeSysNO).ToList();
                if (listed.Contains("0000990098")) break;
                Thread.Sleep(100);
            }
            Assert.Contains("0000990099", listed);
        }

        [Fact]
        public void Connect_ADoorThatCannotReachTheServerAnswers3()
        {
            // the door's setting points at a port where the program is not
            Door door = Door.Start(1, 3423, 1);
            try
            {
                Type_A_Machine machine = AgDoor("后门");
                ErrorRecord error = Assert.Single(Type_A_MachineManager.Connect(new List<Type_A_Machine> { machine }));
                Assert.Contains("2003", error.Content);
                Assert.False(machine.ConnectStatus);
            }
            finally { door.Stop(); }
        }

        [Fact]
        public void SendResource_DeliversTheMenuSavedOnTheMenuScreenToAgAndXgDoors()
        {
            Door door = Door.Start(1, 3423, 8090);
            try
            {
                // The menu is saved through the screen's own OK handler rather than written to the
                // store, so the sends below carry what the screen saved.
                List<string> messages = DialogTests.Drive(() => Screen("DALDEFEN.ClientBiz.Attendance.frmMenuConfig").ShowDialog(), f =>
                {
                    DialogTests.Ctl<TextBox>(f, "txt1b1").Text = "小米粥";
                    DialogTests.Click(f, "btnOK_Click");
                });
                Assert.Contains(messages, m => m.Contains("操作成功"));
                List<Type_A_Machine> doors = new List<Type_A_Machine> { AgDoor("食堂门") };
                Assert.Empty(Type_A_MachineManager.Connect(doors));
                Assert.Empty(Type_A_MachineManager.SendResource(doors, "127.0.0.1"));
                Assert.Contains("<Breakfast1>小米粥</Breakfast1>", door.Menu);
                // The XG door is shared across tests, so its menu is cleared first; the assertion
                // below can then pass only on this send.
                Xg().Menu = null;
                Assert.Empty(LanleDorManager.SendResource(new List<LanleDorDoor> { new LanleDorDoor { Name = "XG门", IP = "127.0.0.1", Port = "8101" } }));
                Assert.Contains("<Breakfast1>小米粥</Breakfast1>", xg.Menu);
            }
            finally { door.Stop(); }
        }

        static Form Screen(string moduleName)
        {
            return (Form)typeof(frmStudentDetail).Assembly.CreateInstance(moduleName);
        }

        [Fact]
        public void MachineManagement_AddsADoorAndConnectsIt()
        {
            Door door = Door.Start(1, 3423, 8090);
            try
            {
                DataTable shown = null;
                // The steps follow the forms as they appear: the list screen opens the add dialog,
                // the add dialog saves, and control returns to the list screen.
                List<string> messages = DialogTests.Drive(() => Screen("DALDEFEN.ClientBiz.Attendance.frmMachineManagement").ShowDialog(),
                    f => DialogTests.Click(f, "btnAdd_Click"),
                    f =>
                    {
                        DialogTests.Ctl<TextBox>(f, "txtName").Text = "侧门";
                        DialogTests.Ctl<TextBox>(f, "txtIP").Text = "127.0.0.1";
                        DialogTests.Click(f, "btnAddNew_Click");
                    },
                    f =>
                    {
                        DataGridView grid = DialogTests.Ctl<DataGridView>(f, "dgvMachine");
                        // Only the new row is selected, so Connect acts on that door alone; Last
                        // picks this test's row when an older row has the same name.
                        grid.ClearSelection();
                        grid.Rows.Cast<DataGridViewRow>().Last(r => (string)r.Cells["colName"].Value == "侧门").Selected = true;
                        DialogTests.Click(f, "btnConnect_Click");
                        shown = (DataTable)grid.DataSource;
                        f.Close();
                    });

                Assert.Contains(messages, m => m.Contains("添加成功"));
                Assert.Contains(messages, m => m.Contains("操作完成"));
                Assert.Equal("已连接", shown.Rows.Cast<DataRow>().Last(r => (string)r["Name"] == "侧门")["Status"]);
                Assert.NotNull(door.Server);
            }
            finally { door.Stop(); }
        }

        [Fact]
        public void RealTime_ShowsEachSwipeNewestFirstWhileOpen()
        {
            Child("实时童", "0000990031");
            DataTable shown = null;
            DialogTests.Drive(() => Screen("DALDEFEN.ClientBiz.Attendance.frmRealTime2").ShowDialog(), f =>
            {
                shown = DialogTests.Ctl<DataTable>(f, "dtEvent");
                Xg().Swipe("0000990031");
                // The screen updates through the message loop, so each wait pumps DoEvents for up
                // to 30 seconds until the row count grows; the second swipe waits for the first
                // row so their order is fixed.
                for (int i = 0; i < 300 && shown.Rows.Count < 1; i++) { Application.DoEvents(); Thread.Sleep(100); }
                xg.Swipe("0000990098");
                for (int i = 0; i < 300 && shown.Rows.Count < 2; i++) { Application.DoEvents(); Thread.Sleep(100); }
                f.Close();
            });

            Assert.Null(RealtimeManager.SendRealtimeToUI);
            // Newest first: the later unknown card is row 0 and the child's card is row 1.
            Assert.Equal(new[] { "0000990098", "0000990031" }, shown.Rows.Cast<DataRow>().Select(r => (string)r["CardNumber"]).ToArray());
            Assert.Equal("未登记卡", shown.Rows[0]["HolderName"]);
            Assert.Equal("实时童", shown.Rows[1]["StudentName"]);
            Assert.Equal("入园", shown.Rows[1]["InOut"]);
        }
    }
}
