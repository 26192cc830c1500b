/*
 * Shapes cached school data into DataTables whose columns are all typed string: classes, students
 * with their card status, child-relative links, today's medicine reminders and today's internal
 * notifications. The data comes from the shared lists in DALDEFEN.ClientBiz.Total and from the
 * Get_List calls of the attendance, health and front desk managers. Values of other types are
 * turned into text when assigned to a row. It also sends a confirmation for a notification back
 * through the front desk manager.
 */
namespace SimServer.Biz
{
    using VELLENO.Common;
    using Interface.Persistence;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    internal class StudentStatusSQL
    {
        /// <summary>
        /// Produces one row per entry in Total.ClassList, with the class id in SysNO and the class
        /// name in ClassName.
        /// </summary>
        public static DataTable GetClassList()
        {
            DataTable table = new DataTable();
            table.Columns.Add("SysNO", typeof(string));
            table.Columns.Add("ClassName", typeof(string));
            foreach (ClassInfo_ID _id in DALDEFEN.ClientBiz.Total.ClassList)
            {
                DataRow row = table.NewRow();
                row["SysNO"] = _id.class_id;
                row["ClassName"] = _id.name;
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>
        /// Produces one row per student in Total.StudentList. Both StudentSysNO and StudentID carry
        /// child_id, and StudentPic stays empty while the portrait goes into pic.
        /// </summary>
        public static DataTable GetStudentList()
        {
            DataTable table = new DataTable();
            table.Columns.Add("StudentSysNO", typeof(string));
            table.Columns.Add("StudentID", typeof(string));
            table.Columns.Add("StudentName", typeof(string));
            table.Columns.Add("StudentPic", typeof(string));
            table.Columns.Add("ClassSysNO", typeof(string));
            table.Columns.Add("CardStatus", typeof(string));
            table.Columns.Add("pic", typeof(string));
            table.Columns.Add("className", typeof(string));
            long num = CommonOperation.GetTimeStamp(DateTime.Now.Date);
            long num2 = CommonOperation.GetTimeStamp(DateTime.Now.AddDays(1.0).Date);
            // The daily logs are fetched once and then searched for each student, so the whole
            // table reflects a single snapshot of them.
            List<dailylog_student> list = DALDEFEN.ClientBiz.Attendance.DailyLogManager_Class.Get_List();
            foreach (StudentInfo info in DALDEFEN.ClientBiz.Total.StudentList)
            {
                List<dailylog_student> list2 = (from d in list
                    where d.child_id == info.basic.child_id
                    select d).ToList<dailylog_student>();
                DataRow row = table.NewRow();
                row["StudentSysNO"] = info.basic.child_id;
                row["StudentID"] = info.basic.child_id;
                row["StudentName"] = info.basic.name;
                row["ClassSysNO"] = info.basic.class_id;
                // CardStatus is the notice_type of the first daily log whose child_id matches, or
                // 0 when the child has none. The cast gives both branches the type long, and the
                // string column stores the text, for example "0".
                row["CardStatus"] = (list2.Count == 0) ? ((long)0) : list2[0].notice_type;
                row["pic"] = info.basic.portrait;
                row["className"] = info.basic.class_name;
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>
        /// Produces one row per relationship in Total.RelationshipList, linking a child_id to a
        /// parent_id with the parent's name, the relationship and the parent's portrait in pic.
        /// RelativePic is not filled.
        /// </summary>
        public static DataTable GetRelativeList()
        {
            DataTable table = new DataTable();
            table.Columns.Add("StudentSysNO", typeof(string));
            table.Columns.Add("RelativeSysNO", typeof(string));
            table.Columns.Add("RelativeName", typeof(string));
            table.Columns.Add("RelativePic", typeof(string));
            table.Columns.Add("Relationship", typeof(string));
            table.Columns.Add("pic", typeof(string));
            foreach (Relationship _relationship in DALDEFEN.ClientBiz.Total.RelationshipList)
            {
                DataRow row = table.NewRow();
                row["StudentSysNO"] = _relationship.child.child_id;
                row["RelativeSysNO"] = _relationship.parent.parent_id;
                row["RelativeName"] = _relationship.parent.name;
                row["Relationship"] = _relationship.relationship;
                row["pic"] = _relationship.parent.portrait;
                table.Rows.Add(row);
            }
            return table;
        }

        public static void InsertMedicine(MedicineInfoAndroid medicine)
        {
        }

        public static void UpdateMedicine(MedicineInfoAndroid medicine)
        {
        }

        public static void DeleteMedicine(MedicineInfoAndroid medicine)
        {
        }

        /// <summary>
        /// Lists health reminders updated today, each joined to its student to add the student's
        /// name and class.
        /// </summary>
        public static DataTable GetMedicineList()
        {
            DataTable table = new DataTable();
            table.Columns.Add("StudentSysNO", typeof(string));
            table.Columns.Add("StudentName", typeof(string));
            table.Columns.Add("ClassSysNO", typeof(string));
            table.Columns.Add("ClassName", typeof(string));
            table.Columns.Add("MedicineSysNO", typeof(string));
            table.Columns.Add("MedicineName", typeof(string));
            table.Columns.Add("CreateTime", typeof(string));
            table.Columns.Add("Memo", typeof(string));
            List<HealthRemind_bs> list = DALDEFEN.ClientBiz.Health.HealthRemindManager_bs.Get_List();
            // Only reminders whose updated_at is at or after the timestamp of today's local
            // midnight pass the filter below.
            long num = CommonOperation.GetTimeStamp(DateTime.Now.Date);
            foreach (HealthRemind_bs _bs in list)
            {
                if (_bs.updated_at >= num)
                {
                    // The join matches student_id against StudentInfo.id, not basic.child_id. A
                    // reminder whose student is not in Total.StudentList is dropped.
                    List<StudentInfo> list2 = (from s in DALDEFEN.ClientBiz.Total.StudentList
                        where s.id == _bs.student_id
                        select s).ToList<StudentInfo>();
                    if (list2.Count > 0)
                    {
                        DataRow row = table.NewRow();
                        row["StudentSysNO"] = _bs.student_id;
                        row["StudentName"] = list2[0].basic.name;
                        row["ClassSysNO"] = list2[0].basic.class_id;
                        row["ClassName"] = list2[0].basic.class_name;
                        row["MedicineSysNO"] = _bs.id;
                        row["MedicineName"] = _bs.title;
                        row["CreateTime"] = CommonOperation.GetDateTimeFromTimeStamp(_bs.updated_at);
                        row["Memo"] = _bs.content;
                        table.Rows.Add(row);
                    }
                }
            }
            return table;
        }

        public static void InsertNotification(NotificationAndroid note)
        {
        }

        public static void UpdateNotification(NotificationAndroid note)
        {
        }

        public static void DeleteNotification(NotificationAndroid note)
        {
        }

        /// <summary>
        /// Lists internal notifications created at or after today's local midnight, converting the
        /// numeric id and class_id to text.
        /// </summary>
        public static DataTable GetNotificationList()
        {
            DataTable table = new DataTable();
            table.Columns.Add("SysNO", typeof(string));
            table.Columns.Add("ClassSysNO", typeof(string));
            table.Columns.Add("Title", typeof(string));
            table.Columns.Add("Content", typeof(string));
            List<internal_notification_bs> list = DALDEFEN.ClientBiz.FrontDesk.InternalNotificationManager_bs.Get_List();
            long num = CommonOperation.GetTimeStamp(DateTime.Now.Date);
            foreach (internal_notification_bs _bs in list)
            {
                if (_bs.created_at >= num)
                {
                    DataRow row = table.NewRow();
                    row["SysNO"] = _bs.id.ToString();
                    row["ClassSysNO"] = _bs.class_id.ToString();
                    row["Title"] = _bs.title;
                    row["Content"] = _bs.content;
                    table.Rows.Add(row);
                }
            }
            return table;
        }

        /// <summary>
        /// Both ids arrive as text and must parse as long, and long.Parse throws on null or
        /// non-numeric input, which nothing here catches. The feedback is stamped with the current
        /// time and has "id" put on IgnoreList before the insert, the same step the entity inserts
        /// in DataEnumerationManager_bs take.
        /// </summary>
        public static void InsertNotificationConfirmation(string NotificationSysNO, string ClassSysNO)
        {
            internal_notification_feedback_bs _bs = new internal_notification_feedback_bs();
            _bs.class_id = long.Parse(ClassSysNO);
            _bs.created_at = CommonOperation.GetTimeStamp();
            _bs.notification_id = long.Parse(NotificationSysNO);
            _bs.IgnoreList.Add("id");
            DALDEFEN.ClientBiz.FrontDesk.InternalNotificationManager_bs.Insert_feedback(_bs);
        }
    }
}
