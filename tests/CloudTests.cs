// Tests of the cloud stand-in (stubs/CloudServer), driven through 006's own managers (DALDEFEN.ClientBiz).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CloudStub;
using DALDEFEN.ClientBiz;
using DALDEFEN.ClientBiz.Files;
using DALDEFEN.ClientBiz.HttpR;
using DALDEFEN.ClientBiz.SystemSetting;
using Interface.Persistence;
using Newtonsoft.Json;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Built once for the "Cloud" collection and disposed after its last test, so the server and
    /// the logged-in session are shared by every test in it.
    /// </summary>
    public class CloudFixture : IDisposable
    {
        public CloudServer Server;

        /// <summary>
        /// Starts the server with seed.json from the test output folder, then sets the school ID
        /// before both URL inits and logs in last, so each test begins with a session.
        /// </summary>
        public CloudFixture()
        {
            // tests/App.config points CloudBaseURL at this port
            Server = CloudServer.Start(18080, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json"));
            URLManager.SchoolID = 8901;
            URLManager.InitURL1();
            URLManager.InitURL2();
            LoginUserManager.Login("admin", "admin8901");
        }

        public void Dispose()
        {
            // Stops the server started in the constructor once the whole collection has run.
            Server.Stop();
        }
    }

    // URLManager and the shared session cookie are process-wide, so these run apart from the other collections
    [CollectionDefinition("Cloud", DisableParallelization = true)]
    public class CloudCollection : ICollectionFixture<CloudFixture>
    {
    }

    [Collection("Cloud")]
    public class CloudTests
    {
        [Fact]
        public void Login_RightPasswordAnswersTheEmployee()
        {
            // Login answers with a JSON string, which is parsed here; the group, school and uid
            // checked are the values the server gives for this account.
            LoginUser user = JsonConvert.DeserializeObject<LoginUser>(LoginUserManager.Login("admin", "admin8901"));
            Assert.Equal("operator", user.privilege_group);
            Assert.Equal(8901, user.school_id);
            Assert.Equal(41, user.uid);
        }

        [Fact]
        public void Login_WrongPasswordIsRefused()
        {
            // Assert.Throws matches the exact type, so a refusal must surface as a plain
            // Exception, not a subclass.
            Assert.Throws<Exception>(() => LoginUserManager.Login("admin", "wrong"));
            // a quote typed in the password is sent as part of it, and the server finds only the password wrong
            Assert.Contains("(401)", Assert.Throws<Exception>(() => LoginUserManager.Login("admin", "admin\"8901")).Message);
        }

        [Fact]
        public void ClassInfo_InsertListUpdateDelete()
        {
            ClassInfoManager_bs.InsertClassInfo(new ClassInfo_NoID { school_id = 8901, name = "托一班" });
            // Single finds the new class by name and throws if none or several match, so the name
            // must not already be in the list.
            ClassInfo_ID added = ClassInfoManager_bs.GetClassInfo_List().Single(c => c.name == "托一班");
            Assert.NotEqual(0, added.class_id);

            added.name = "托二班";
            ClassInfoManager_bs.UpdateClassInfo(added);
            Assert.Equal("托二班", ClassInfoManager_bs.GetClassInfo_List().Single(c => c.class_id == added.class_id).name);

            ClassInfoManager_bs.DeleteClassInfo(added.class_id);
            Assert.DoesNotContain(ClassInfoManager_bs.GetClassInfo_List(), c => c.class_id == added.class_id);
        }

        [Fact]
        public void Student_InsertListUpdateDelete()
        {
            // The static Total lists are filled before the insert: the relationships from the
            // server and an empty student list.
            Total.RelationshipList = StudentManager_bs.GetRelationship_List();
            Total.StudentList = new List<StudentInfo>();
            StudentInfo student = new StudentInfo
            {
                basic = new Student_Basic { name = "周小雨", class_id = 1, class_name = "小一班", school_id = 8901 },
                ext = new Student_Ext { memo = "花生过敏" }
            };
            StudentInfo added = StudentManager_bs.InsertStudentInfo(student);
            Assert.False(string.IsNullOrEmpty(added.basic.child_id));
            // the student kept in the cache shows the memo as typed
            Assert.Equal("花生过敏", added.ext.memo);
            StudentInfo listed = StudentManager_bs.GetStudentInfo_List().Single(s => s.id == added.id);
            Assert.Equal("花生过敏", listed.ext.memo);
            // A newly inserted student is listed with check_status "out".
            Assert.Equal("out", listed.check_status);

            listed.basic.class_id = 2;
            StudentManager_bs.UpdateStudentInfo(listed);
            // Reads the student back by id to check that the class change reached the server.
            Assert.Equal(2, StudentManager_bs.GetStudentInfo_Single(added.id.ToString()).basic.class_id);

            StudentManager_bs.DeleteStudentInfo(listed, false);
            Assert.DoesNotContain(StudentManager_bs.GetStudentInfo_List(), s => s.id == added.id);
        }

        [Fact]
        public void CardRegister_RefusesACardTheSupplierNeverSold()
        {
            // The card fails the check until RegisterCard adds it on the server, after which the
            // same check passes.
            Assert.False(CardRegisterManager.Check("0009990001"));
            CloudServer.RegisterCard("0009990001", "test");
            Assert.True(CardRegisterManager.Check("0009990001"));
        }
    }
}
