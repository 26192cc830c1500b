/*
 * Builds DataTables for an attendance screen from the in-memory lists Total.StudentList and
 * Total.EmployeeList, plus today's swipe logs fetched through DailyLogManager_Student and
 * DailyLogManager_Employee. The two status methods filter people by group and by a derived
 * in-garden status code. They remember each kept person's latest swipe time in a dictionary keyed
 * by id, then emit one row per kept person in list order. The two detail methods find one person
 * by id and list that person's swipes for today, newest first. All four query the window from
 * today's date to tomorrow's date, so results change at midnight.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Interface.Persistence;
using VELLENO.Common;

namespace DALDEFEN.ClientBiz.Attendance
{
    /// <summary>
    /// 当前园内状态的查询
    /// </summary>
    public class CurrentInGardenStausQuery
    {
        /// <summary>
        /// 得到学生在园内状态的表
        /// </summary>
        public static DataTable GetInGardenStausInfo_Student(string GroupSysNO, string InGarendStatus, 
            VELLENO.Common.CommonForm.ucCommonProgress uc)
        {
            // Both status methods return this same eight-column shape with generic C1 to C4
            // columns, so one grid can show either students or employees; every column is typed as
            // string.
            DataTable newTable = new DataTable();
            newTable.Columns.Add("SysNO", typeof(string));
            newTable.Columns.Add("DisplayName", typeof(string));
            newTable.Columns.Add("Sex", typeof(string));
            newTable.Columns.Add("C1", typeof(string));
            newTable.Columns.Add("C2", typeof(string));
            newTable.Columns.Add("C3", typeof(string));
            newTable.Columns.Add("C4", typeof(string));
            newTable.Columns.Add("LastCardTime", typeof(string));

            // Holds the people that pass both filters, in Total.StudentList order; rows are built
            // from this list only after the loop finishes.
            List<StudentInfo> Target = new List<StudentInfo>();

            // The log window runs from GetTimeStamp of today's date to GetTimeStamp of tomorrow's
            // date, both taken from DateTime.Now at call time.
            long startTime = VELLENO.Common.CommonOperation.GetTimeStamp(DateTime.Now.Date);
            long endTime = VELLENO.Common.CommonOperation.GetTimeStamp(DateTime.Now.AddDays(1).Date);

            // Maps a kept student's id to the timestamp of their newest swipe today; students with
            // no swipe get no entry and later an empty LastCardTime.
            Dictionary<long, long> dic = new Dictionary<long, long>();

            // uc is initialised with the full list count, and every path through the loop below
            // calls set_V exactly once per student, including both skip paths, so the two counts
            // match.
            uc.Init(Total.StudentList.Count);

            foreach (var item in Total.StudentList)
            {
                //班组判断
                if (GroupSysNO != "-1")
                {
                    if (item.basic.class_id.ToString() != GroupSysNO)
                    {
                        uc.set_V();
                        continue;
                    }
                }

                //寻找最近一条刷卡记录
                List<dailylog_student> logs = DailyLogManager_Student.Get_List(startTime, endTime,item.basic.child_id);
                // Status codes compared with InGarendStatus: "1" means no swipe today, "3" means
                // at least one swipe and check_status is "out", and "2" means at least one swipe
                // with any other check_status.
                string temp="";
                if (logs.Count == 0)
                {
                    temp = "1";
                }
                else
                {
                    if (item.check_status == "out")
                    {
                        temp = "3";
                    }
                    else
                    {
                        temp = "2";
                    }
                }

                //状态判断
                if (temp != InGarendStatus)
                {
                    uc.set_V();
                    continue;
                }

                // The comparison returns 1 when a is older, so the list ends up newest first;
                // timestamps 100, 300 and 200 become 300, 200, 100, and logs[0] holds 300.
                logs.Sort(delegate(dailylog_student a, dailylog_student b)
                {
                    if (a.timestamp < b.timestamp)
                        return 1;
                    else if (a.timestamp > b.timestamp)
                        return -1;
                    else
                        return 0;
                });

                Target.Add(item);
                if (logs.Count > 0)
                {
                    dic[item.id] = logs[0].timestamp;
                }
                uc.set_V();
            }

            foreach (var item in Target)
            {
                DataRow dr = newTable.NewRow();
                dr["SysNO"] = item.id;
                dr["DisplayName"] = item.basic.name;
                // A gender value of 1 shows 男, and every other value, including 0 or unset, shows
                // 女.
                dr["Sex"] = item.basic.gender == 1 ? "男" : "女";
                dr["C1"] = item.ext == null?"":item.ext.student_id;
                dr["C2"] = item.basic.class_name;
                // Without ext the student counts as 日托; with ext, student_type 1 gives 日托 and any
                // other value gives 全托.
                dr["C3"] = (item.ext == null ? "日托" : (item.ext.student_type == 1 ? "日托" : "全托"));
                dr["C4"] = item.basic.address;
                // Only students whose logs were non-empty have a dictionary entry, which under the
                // status filter means those kept with status "2" or "3".
                if (dic.ContainsKey(item.id))
                {
                    dr["LastCardTime"] = CommonOperation.GetDateTimeFromTimeStamp(dic[item.id]);
                }
                else
                {
                    dr["LastCardTime"] = string.Empty;
                }
                newTable.Rows.Add(dr);
            }

            return newTable;
        }

        /// <summary>
        /// 得到教工在园内状态的表
        /// </summary>
        public static DataTable GetInGardenStausInfo_Employee(string groupName, string InGarendStatus,
            VELLENO.Common.CommonForm.ucCommonProgress uc)
        {
            DataTable newTable = new DataTable();
            newTable.Columns.Add("SysNO", typeof(string));
            newTable.Columns.Add("DisplayName", typeof(string));
            newTable.Columns.Add("Sex", typeof(string));
            newTable.Columns.Add("C1", typeof(string));
            newTable.Columns.Add("C2", typeof(string));
            newTable.Columns.Add("C3", typeof(string));
            newTable.Columns.Add("C4", typeof(string));
            newTable.Columns.Add("LastCardTime", typeof(string));

            List<EmployeeInfo_bs> Target = new List<EmployeeInfo_bs>();

            long startTime = VELLENO.Common.CommonOperation.GetTimeStamp(DateTime.Now.Date);
            long endTime = VELLENO.Common.CommonOperation.GetTimeStamp(DateTime.Now.AddDays(1).Date);
            Dictionary<long,long> dic = new Dictionary<long,long>();

            uc.Init(Total.EmployeeList.Count);

            foreach (var item in Total.EmployeeList)
            {
                // The value "所有" turns the work group filter off; otherwise workgroup must equal
                // groupName exactly.
                if (groupName != "所有")
                {
                    if (item.basic.workgroup != groupName)
                    {
                        uc.set_V();
                        continue;
                    }
                }
                //寻找最近一条刷卡记录
                List<dailylog_employee> logs = DailyLogManager_Employee.Get_List(startTime, endTime, item.id);
                // Employee status comes from the parity of today's swipe count: none gives "1", an
                // odd count such as 3 gives "2", and an even count such as 2 gives "3".
                string temp = "";
                if (logs.Count == 0)
                {
                    temp = "1";
                }
                else
                {

                    if (logs.Count % 2 == 0)
                    {
                        temp = "3";
                    }
                    else
                    {
                        temp = "2";
                    }
                }

                if (temp != InGarendStatus)
                {
                    uc.set_V();
                    continue;
                }

                // Sorts newest first with the same comparison as the student method, so logs[0] is
                // the latest swipe.
                logs.Sort(delegate(dailylog_employee a, dailylog_employee b)
                {
                    if (a.timestamp < b.timestamp)
                        return 1;
                    else if (a.timestamp > b.timestamp)
                        return -1;
                    else
                        return 0;
                });

                Target.Add(item);
                if (logs.Count > 0)
                {
                    dic[item.id] = logs[0].timestamp;
                }
                uc.set_V();
            }

            foreach (var item in Target)
            {
                DataRow dr = newTable.NewRow();
                dr["SysNO"] = item.id;
                dr["DisplayName"] = item.basic.name;
                dr["Sex"] = item.basic.gender == 1 ? "男" : "女";
                // C1 is empty when ext is null and otherwise takes basic.id; C3 holds the phone,
                // and C4 holds the ext memo, or empty without ext.
                dr["C1"] = item.ext == null ? "" : item.basic.id;
                dr["C2"] = item.basic.workgroup;
                dr["C3"] = item.basic.phone;
                dr["C4"] = item.ext ==null? string.Empty:item.ext.memo;
                if (dic.ContainsKey(item.id))
                {
                    dr["LastCardTime"] = CommonOperation.GetDateTimeFromTimeStamp(dic[item.id]);
                }
                else
                {
                    dr["LastCardTime"] = string.Empty;
                }
                newTable.Rows.Add(dr);
            }
            return newTable;
        }

        /// <summary>
        /// 得到学生详细的刷卡记录
        /// </summary>
        public static DataTable GetDetail_Student(string SysNO)
        {
            DataTable newTable = new DataTable();
            newTable.Columns.Add("DisplayName", typeof(string));
            newTable.Columns.Add("RecordTime", typeof(string));
            newTable.Columns.Add("CardNumber", typeof(string));
            newTable.Columns.Add("CarderName", typeof(string));
            newTable.Columns.Add("EnrollNumber", typeof(string));


            // SysNO is matched against id as text, and only the first match is used; with no
            // match, the table comes back with its columns and no rows.
            List<StudentInfo> students = (from s in Total.StudentList where s.id.ToString() == SysNO select s).ToList<StudentInfo>();

            if (students.Count > 0)
            {
                long startTime = VELLENO.Common.CommonOperation.GetTimeStamp(DateTime.Now.Date);
                long endTime = VELLENO.Common.CommonOperation.GetTimeStamp(DateTime.Now.AddDays(1).Date);
                // Logs are looked up by basic.child_id, the same key the status method uses, while
                // the match above uses id.
                List<dailylog_student> logs = DailyLogManager_Student.Get_List(startTime, endTime, students[0].basic.child_id);

                // Newest first, so the detail grid lists the latest swipe at the top.
                logs.Sort(delegate(dailylog_student a, dailylog_student b)
                {
                    if (a.timestamp < b.timestamp)
                        return 1;
                    else if (a.timestamp > b.timestamp)
                        return -1;
                    else
                        return 0;
                });

                foreach (var log in logs)
                {
                    DataRow dr = newTable.NewRow();
                    dr["DisplayName"] = students[0].basic.name;
                    dr["RecordTime"] = CommonOperation.GetDateTimeFromTimeStamp(log.timestamp);
                    dr["CardNumber"] = log.card;
                    // CarderName comes from the log's parent_name, while CardNumber and
                    // EnrollNumber both hold the card value.
                    dr["CarderName"] = log.parent_name;
                    dr["EnrollNumber"] = log.card;
                    newTable.Rows.Add(dr);
                }
            }

            return newTable;
        }

        /// <summary>
        /// 得到教职工详细的刷卡记录
        /// </summary>
        public static DataTable GetDetail_Employee(string SysNO)
        {
            DataTable newTable = new DataTable();
            newTable.Columns.Add("DisplayName", typeof(string));
            newTable.Columns.Add("RecordTime", typeof(string));
            newTable.Columns.Add("CardNumber", typeof(string));
            newTable.Columns.Add("CarderName", typeof(string));
            newTable.Columns.Add("EnrollNumber", typeof(string));


            // Uses the same lookup as the student detail: id is matched as text and the first hit
            // is used.
            List<EmployeeInfo_bs> students = (from s in Total.EmployeeList where s.id.ToString() == SysNO select s).ToList<EmployeeInfo_bs>();

            if (students.Count > 0)
            {
                long startTime = VELLENO.Common.CommonOperation.GetTimeStamp(DateTime.Now.Date);
                long endTime = VELLENO.Common.CommonOperation.GetTimeStamp(DateTime.Now.AddDays(1).Date);
                // Employee logs are looked up by the employee's id, as in the status method.
                List<dailylog_employee> logs = DailyLogManager_Employee.Get_List(startTime, endTime, students[0].id);

                logs.Sort(delegate(dailylog_employee a, dailylog_employee b)
                {
                    if (a.timestamp < b.timestamp)
                        return 1;
                    else if (a.timestamp > b.timestamp)
                        return -1;
                    else
                        return 0;
                });

                foreach (var log in logs)
                {
                    DataRow dr = newTable.NewRow();
                    dr["DisplayName"] = students[0].basic.name;
                    dr["RecordTime"] = CommonOperation.GetDateTimeFromTimeStamp(log.timestamp);
                    dr["CardNumber"] = log.card;
                    // CarderName is filled with the employee's own name rather than with a field
                    // of the log.
                    dr["CarderName"] = students[0].basic.name;
                    dr["EnrollNumber"] = log.card;
                    newTable.Rows.Add(dr);
                }
            }

            return newTable;
        }

    }
}
