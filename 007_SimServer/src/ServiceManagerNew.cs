/*
 * Exposes two WCF services. WCFServiceAndroid passes each call straight to ServiceAndroidManager.
 * WCFDoorMachineService builds DataTable and DataSet replies from lists already held in memory:
 * Total.ClassList, Total.StudentList, Total.RelationshipList, StudentStatus.TotalStudentList,
 * HealthRemindManager_bs.remindList and InternalNotificationManager_bs.notificationList. A
 * ClassSysNO of "-2" selects every class. Notifications and health reminders are limited to
 * records stamped after the start of the current day. InsertNotificationConfirmation is the only
 * method that writes, through InternalNotificationManager_bs.Insert_feedback.
 */
using Interface.ServiceInterface;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Web;//REST服務RL需要
using SimServer;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using VELLENO.Common;
using SimServer.Biz;
using Interface.Persistence;
using ICSharpCode.SharpZipLib.Zip;
using DALDEFEN.ClientBiz;
using DALDEFEN.ClientBiz.Health;
using DALDEFEN.ClientBiz.FrontDesk;
using System.Net.Sockets;

namespace SimServer
{
    /// <summary>
    /// PerCall creates a new service instance for each request, and ConcurrencyMode.Multiple with
    /// UseSynchronizationContext off lets requests run at the same time on worker threads, so the
    /// static lists these methods read can be read by several calls at once.
    /// </summary>
    [System.ServiceModel.ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, ConcurrencyMode = ConcurrencyMode.Multiple, UseSynchronizationContext = false)]
    public class WCFServiceAndroid : IServiceAndroid
    {
        public

        List<ClassInfoAndroid> GetClassList()
        {
            // Every member of this class forwards its arguments unchanged and returns the
            // manager's result as is.
            return ServiceAndroidManager.GetClassList();
        }

        public

        List<StudentInfoAndroid> GetStudentList(string ClassSysNO)
        {
            return ServiceAndroidManager.GetStudentList(ClassSysNO);
        }

        public

        List<NotificationAndroid> GetNotification(string ClassSysNO)
        {
            return ServiceAndroidManager.GetNotification(ClassSysNO);
        }

        public

        void ResponseNotification(string NotificationSysNO, string ClassSysNO)
        {
             // The name differs from the manager method it calls (OnNotificationResponse). Nothing
             // is returned to the caller.
             ServiceAndroidManager.OnNotificationResponse(NotificationSysNO, ClassSysNO);
        }

        public

        List<MedicineInfoAndroid> GetMedicineInfo(string ClassSysNO)
        {
            return ServiceAndroidManager.GetMedicineInfo(ClassSysNO);
        }

        public

        Stream GetStudentPhoto(string StudentSysNO)
        {
            return ServiceAndroidManager.GetStudentPhoto(StudentSysNO);
        }

        public

        Stream GeRelativePhoto(string RelativeSysNO)
        {
            return ServiceAndroidManager.GetRelativePhoto(RelativeSysNO);
        }

        public

        string TestString()
        {
            return "REST Test123";
        }
    }

    /// <summary>
    /// Uses the same per-call, concurrent hosting as the Android service above.
    /// </summary>
    [System.ServiceModel.ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, ConcurrencyMode = ConcurrencyMode.Multiple, UseSynchronizationContext = false)]
    public class WCFDoorMachineService : IDoorMachineService
    {
        public

        string CheckServerAndDatabaseAvailable()
        {
            // Returns a constant and touches neither the database nor any shared list, so it only
            // confirms that the service answers.
            return "ok";
        }


        public

 string TestString()
        {
            return "test123";
        }

        public

        DataTable GetClassInfo()
        {
            DataTable table = new DataTable();
            // The table name is the current millisecond of the clock, a value from 0 to 999.
            table.TableName = DateTime.Now.Millisecond.ToString();
            table.Columns.Add("SysNO", typeof(System.String));
            table.Columns.Add("ClassName", typeof(System.String));

            // One row per entry in Total.ClassList: class_id goes to SysNO and name goes to
            // ClassName.
            List<ClassInfo_ID> list = Total.ClassList;
            DataRow row;
            foreach (ClassInfo_ID C in list)
            {
                row = table.NewRow();
                row["SysNO"] = C.class_id;
                row["ClassName"] = C.name;
                table.Rows.Add(row);
            }

            return table;
        }

        public

        DataTable GetStudentListByClass(string ClassSysNO)
        {
            DataTable table = new DataTable();
            table.TableName = DateTime.Now.Millisecond.ToString();
            table.Columns.Add("SysNO", typeof(System.String));
            table.Columns.Add("Name", typeof(System.String));
            table.Columns.Add("PicPath", typeof(System.String));
            table.Columns.Add("InGarden", typeof(System.String));
            table.Columns.Add("Birthday", typeof(System.String));
            table.Columns.Add("child_id", typeof(System.String));

            List<StudentInfo> list = new List<StudentInfo>();
            // "-2" takes the whole student list. Any other value keeps students whose class_id, as
            // a string, equals ClassSysNO exactly.
            if (ClassSysNO == "-2")
            {
                list = Total.StudentList;
            }
            else
            {
                list = Total.StudentList.Where(s => s.basic.class_id.ToString() == ClassSysNO).ToList();
            }

            DataRow row;
            foreach (StudentInfo s in list)
            {
                // The student's card status comes from StudentStatus.TotalStudentList, matched by
                // child_id.
                List<StudentInfoAndroid> AndroidList = StudentStatus.TotalStudentList.Where(a => a.StudentID == s.basic.child_id).ToList();
                // A student with no entry in TotalStudentList is left out of the reply entirely.
                if (AndroidList.Count > 0)
                {
                    row = table.NewRow();
                    row["SysNO"] = s.id;
                    row["Name"] = s.basic.name;

                    //图片超过28k时发送客户端无法获取->图片从Base64字符串传输
                    row["PicPath"] = CommonOperation.DownloadPicture_Base64(s.basic.portrait);

                    row["InGarden"] = AndroidList[0].CardStatus;
                    row["Birthday"] = s.basic.birthday;
                    row["child_id"] = s.basic.child_id;

                    table.Rows.Add(row);
                }
            }

            return table;
        }

        public

        DataSet GetStudentDetailInfo(string StudentSysNO)
        {
            DataSet set = new DataSet();

            DataTable basicTable = new DataTable();
            basicTable.Columns.Add("Name", typeof(System.String));
            basicTable.Columns.Add("Birthday", typeof(System.String));
            basicTable.Columns.Add("Address", typeof(System.String));

            DataTable guardianTable = new DataTable();
            guardianTable.Columns.Add("Relationship", typeof(System.String));
            guardianTable.Columns.Add("Name", typeof(System.String));
            guardianTable.Columns.Add("MobilePhone", typeof(System.String));

            DataTable medicineTable = new DataTable();
            medicineTable.Columns.Add("MedicineName", typeof(System.String));
            medicineTable.Columns.Add("Memo", typeof(System.String));
            medicineTable.Columns.Add("CreateTime", typeof(System.String));

            // The student is matched by id as a string, and only the first match is used. With no
            // match, all three tables are returned empty.
            List<StudentInfo> sList = Total.StudentList.Where(s => s.id.ToString() == StudentSysNO).ToList();
            if (sList.Count > 0)
            {
                DataRow basic = basicTable.NewRow();
                basic["Name"] = sList[0].basic.name;
                basic["Birthday"] = sList[0].basic.birthday;
                basic["Address"] = sList[0].basic.address;
                basicTable.Rows.Add(basic);

                // Only the first relationship found for the child is written, so the guardian
                // table holds at most one row.
                List<Relationship> rList = Total.RelationshipList.Where(r => r.child.child_id == sList[0].basic.child_id).ToList();
                if (rList.Count > 0)
                {
                    DataRow guardian = guardianTable.NewRow();
                    guardian["Relationship"] = rList[0].relationship;
                    guardian["Name"] = rList[0].parent.name;
                    guardian["MobilePhone"] = rList[0].parent.phone;
                    guardianTable.Rows.Add(guardian);
                }

                List<HealthRemind_bs> hList = HealthRemindManager_bs.remindList;
                // ts is the timestamp of midnight at the start of today. Only reminders for this
                // student updated after it become medicine rows.
                long ts = CommonOperation.GetTimeStamp(DateTime.Now.Date);
                hList = hList.Where(h=>h.student_id == sList[0].id && h.updated_at > ts).ToList();
                foreach (HealthRemind_bs h in hList)
                {
                    DataRow medicine = medicineTable.NewRow();
                    medicine["MedicineName"] = h.title;
                    medicine["Memo"] = h.content;
                    medicine["CreateTime"] = CommonOperation.GetDateTimeFromTimeStamp(h.updated_at);
                    medicineTable.Rows.Add(medicine);
                }
            }

            // All three tables are always added, in the order basic, guardian, medicine, even when
            // some are empty.
            set.Tables.Add(basicTable);
            set.Tables.Add(guardianTable);
            set.Tables.Add(medicineTable);

            return set;
        }

        public

        DataTable GetNotificationByClass(string ClassSysNO)
        {
            DataTable table = new DataTable();
            table.TableName = "tb";
            table.Columns.Add("SysNO", typeof(System.String));
            table.Columns.Add("ClassSysNO", typeof(System.String));
            table.Columns.Add("Title", typeof(System.String));
            table.Columns.Add("Content", typeof(System.String));
            table.Columns.Add("CreateTime", typeof(System.String));
            table.Columns.Add("ConfirmStatus", typeof(System.String));

            List<internal_notification_bs> queryList = InternalNotificationManager_bs.notificationList;

            long ts = CommonOperation.GetTimeStamp(DateTime.Now.Date);
            queryList = queryList.Where(h => h.created_at > ts).ToList();//仅返回最近当天的记录

            // For a specific class, notifications with class_id -1 are kept alongside that class's
            // own notifications.
            if (ClassSysNO != "-2")
            {
                queryList = queryList.Where(h=>h.class_id.ToString() == ClassSysNO || h.class_id == -1).ToList();
            }

            foreach (internal_notification_bs n in queryList)
            {
                // Feedback is fetched separately for each notification.
                List<internal_notification_feedback_bs> fList = InternalNotificationManager_bs.Get_List_feedback(n.id);

                string ConfirmStatus = "0";

                 // ConfirmStatus becomes "1" when any feedback row's class_id, as a string, equals
                 // the requested ClassSysNO. Otherwise it stays "0".
                 if (fList.Count(f => f.class_id.ToString() == ClassSysNO) > 0)
                 {
                     ConfirmStatus = "1";
                 }
                 
                DataRow row = table.NewRow();
                row["SysNO"] = n.id;
                row["ClassSysNO"] = n.class_id;
                row["Title"] = n.title;
                row["Content"] = n.content;
                row["CreateTime"] = CommonOperation.GetDateTimeFromTimeStamp(n.created_at);
                row["ConfirmStatus"] = ConfirmStatus;
                table.Rows.Add(row);
            }

            return table;
        }

        public

        void InsertNotificationConfirmation(string NotificationSysNO, string ClassSysNO)
        {
            internal_notification_feedback_bs feedback = new internal_notification_feedback_bs();
            // Int64.Parse throws on text that is not a whole number or is out of range, so a bad
            // id fails the call before anything is inserted.
            feedback.notification_id = Int64.Parse(NotificationSysNO);
            feedback.class_id = Int64.Parse(ClassSysNO);
            feedback.created_at = CommonOperation.GetTimeStamp();
            // Names the id field in the feedback's IgnoreList before it is passed to
            // Insert_feedback.
            feedback.IgnoreList.Add("id");

            InternalNotificationManager_bs.Insert_feedback(feedback);
        }

        public

        DataTable GetMedicineList(string ClassSysNO)
        {
            DataTable table = new DataTable();
            table.TableName = "tb";
            table.Columns.Add("StudentSysNO", typeof(System.String));
            table.Columns.Add("ClockList", typeof(System.String));

            // ts is the start of today. Reminders updated on or before it are skipped.
            long ts = CommonOperation.GetTimeStamp(DateTime.Now.Date);
            foreach (HealthRemind_bs h in HealthRemindManager_bs.remindList)
            {
                if (h.updated_at > ts) //仅推送最近当天的记录
                {
                    // Reminders whose student_id matches no entry in Total.StudentList produce no
                    // row.
                    List<StudentInfo> sList = Total.StudentList.Where(s=>s.id == h.student_id).ToList();
                    if (sList.Count > 0)
                    {
                        string ClockValue = string.Empty;
                        // Each clock timestamp becomes a zero-padded HH:mm, with a comma before
                        // each one. For example, clocks at 8:05 and 13:30 build ",08:05,13:30".
                        foreach (ClockIno c in h.clocks)
                        {
                            DateTime T = CommonOperation.GetDateTimeFromTimeStamp(c.clock);
                            ClockValue += "," + T.Hour.ToString().PadLeft(2,'0') + ":" + T.Minute.ToString().PadLeft(2, '0');
                        }

                        if (ClockValue.Length > 0)
                        {
                            // Removes the leading comma, giving "08:05,13:30". With no clocks the
                            // value stays empty and a row is still added.
                            ClockValue = ClockValue.Substring(1);
                        }
                        
                        if (ClassSysNO == "-2")
                        {
                            // Rows.Add fills the columns by position: StudentSysNO, then
                            // ClockList.
                            table.Rows.Add(h.student_id, ClockValue);
                        }
                        else
                        {
                            // The class filter is applied through the student's class_id, not
                            // through the reminder itself.
                            if (sList[0].basic.class_id.ToString() == ClassSysNO)
                            {
                                table.Rows.Add(h.student_id, ClockValue);
                            }
                        }
                    }
                }
            }

            return table;
        }
    }
}
