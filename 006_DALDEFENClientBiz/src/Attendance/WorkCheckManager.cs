/*
 * Turns work-shift settings and daily swipe logs into per-person attendance tables for a date
 * range, one table for students and one for employees. Both public methods walk each day from
 * StartDate up to but not including EndDate, decide from the person's shifts whether that day is a
 * working day, and compare the day's log entries against it. Students count only as present or
 * absent, while employees are sorted into arrival and leaving categories by their first and last
 * swipe. A ucCommonProgress control is initialized with the number of people and advanced once for
 * each row added. GetWorkDays counts working days from CheckRule lists instead of shifts.
 */
using VELLENO.Common;
using Interface.Persistence;
using VELLENO.Common.CommonForm;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;


namespace DALDEFEN.ClientBiz.Attendance
{
    public class WorkCheckManager
    {
        /// <summary>
        /// A set of per-date statuses read by GetWorkDays, where a CheckDate Status of "1" marks a
        /// working day; CheckSysNO starts as "0".
        /// </summary>
        private class CheckRule
        {
            public string CheckSysNO;
            public List<CheckDate> CheckDateList;

            public CheckRule()
            {
                CheckSysNO = "0";
                CheckDateList = new List<CheckDate>();
            }
        }

        private class CheckDate
        {
            public DateTime Date;
            public string Status;
        }

        /// <summary>
        /// A class_id of -1 keeps every student, and any other value keeps only students of that
        /// class. uc must not be null, since Init and set_V are called on it without a check. Logs
        /// are fetched once per student for the whole range and then filtered day by day.
        /// </summary>
        public static DataTable GetStudentStatisticsUI(DateTime StartDate, DateTime EndDate, long class_id, ucCommonProgress uc)
        {
            List<Student_WorkShift> shiftList = WorkCheckSetManager.GetStudentWorkShiftList(WorkCheckSetManager.GetWorkShiftList());

            DataTable dt = new DataTable();
            dt.Columns.Add("name", typeof(string));
            dt.Columns.Add("studentid", typeof(string));
            dt.Columns.Add("count", typeof(string));
            dt.Columns.Add("maxCount", typeof(string));
            dt.Columns.Add("rate", typeof(string));

            uc.Init(shiftList.Count);

            foreach (var ws in shiftList)
            {
                if (class_id != -1 && ws.student.basic.class_id != class_id)
                {
                    continue;
                }

                int maxCount = 0, count = 0;
                double rate = 0;

                var dayRecordList = DailyLogManager_Student.Get_List(CommonOperation.GetTimeStamp(StartDate), CommonOperation.GetTimeStamp(EndDate), ws.student.basic.child_id);
                // EndDate is exclusive, so a range from the 1st to the 8th examines seven days. tm
                // keeps StartDate's time of day, so StartDate must be at midnight for the per-day
                // log match below to find anything.
                DateTime tm = StartDate;
                while (tm < EndDate)
                {
                    long shiftStatus = 0;
                    var day = tm.ToString(AppConst.DatePattern);

                    if (ws.workShiftList.Count == 0)
                    {
                        if (tm.DayOfWeek == DayOfWeek.Saturday || tm.DayOfWeek == DayOfWeek.Sunday)
                        {
                            shiftStatus = -1; //周六周日没排班休息，不在上班日计数器内
                        }
                        else
                        {
                            shiftStatus = 1; //没排班默认上班,在上班日计数器内
                        }

                    }
                    else
                    {
                        // With shifts, the day is a working day as soon as any shift marks it so,
                        // either through a dated entry whose shift_status is not -1 or through
                        // having no entry on a weekday, and the break stops the search there.
                        // Otherwise the -1 left by the last shift stands. Dates are matched as
                        // text in AppConst.DatePattern, so DateList dates must use that same
                        // format.
                        foreach (WorkShift w in ws.workShiftList)
                        {
                            var dateList = w.DateList.Where(d => d.date == day).ToList();
                            if (dateList.Count == 0)
                            {
                                if (tm.DayOfWeek == DayOfWeek.Saturday || tm.DayOfWeek == DayOfWeek.Sunday)
                                {
                                    shiftStatus = -1; //周六周日没排班休息，不在上班日计数器内
                                }
                                else
                                {
                                    shiftStatus = 1; //没排班默认上班,在上班日计数器内
                                    break;
                                }
                            }
                            else
                            {
                                if (dateList[0].shift_status == -1)
                                {
                                    shiftStatus = -1;//不上班
                                }
                                else
                                {
                                    shiftStatus = 1;// 上班
                                    break;
                                }
                            }

                        }
                    }

                    if (shiftStatus == 1)
                    {
                        maxCount++;
                        // A day counts as attended when at least one log entry falls on that date,
                        // whatever its time and however many entries there are.
                        List<dailylog_student> res = dayRecordList.Where(r => CommonOperation.GetDateTimeFromTimeStamp(r.timestamp).Date == tm).ToList();
                        {
                            if ((res).Count > 0)
                            {
                                count++;
                            }
                        }
                    }
                    tm = tm.AddDays(1);
                }
                if (maxCount > 0)
                {
                    // rate is the percentage of working days attended: 17 of 20 gives 85 and
                    // prints "85%", and 2 of 3 gives 66.67 and prints "66.7%". With no working
                    // day, rate stays 0 and prints "0%".
                    rate = (double)count / maxCount * 100;
                }
                var row = dt.NewRow();
                row["name"] = ws.student.basic.name;
                // Without ext, the studentid cell is left as DBNull.
                if (ws.student.ext != null)
                {
                    row["studentid"] = ws.student.ext.student_id;
                }
                row["count"] = count.ToString();
                row["maxCount"] = maxCount.ToString();
                row["rate"] = rate.ToString("0.#") + "%";
                dt.Rows.Add(row);
                uc.set_V();
            }
            return dt;
        }

        /// <summary>
        /// A workGroup text containing "所有" keeps every employee; otherwise only employees whose
        /// workgroup equals it exactly are kept. uc may be null, in which case no progress is
        /// shown. The numeric columns are string-typed, so the int counts assigned below are stored
        /// as their text.
        /// </summary>
        public static DataTable GetEmployeeStatisticsUI(DateTime StartDate, DateTime EndDate, string workGroup, ucCommonProgress uc)
        {

            List<Employee_WorkShift> shiftList = WorkCheckSetManager.GetEmployeeWorkShiftList(WorkCheckSetManager.GetWorkShiftList());

            DataTable dt = new DataTable();
            dt.Columns.Add("name", typeof(string));
            dt.Columns.Add("maxCount", typeof(string));
            dt.Columns.Add("Fully", typeof(string));
            dt.Columns.Add("ArriveLate", typeof(string));
            dt.Columns.Add("LeaveEarly", typeof(string));
            dt.Columns.Add("NoRecordMorning", typeof(string));
            dt.Columns.Add("NoRecordAfternoon", typeof(string));
            dt.Columns.Add("NoAttendence", typeof(string));
            dt.Columns.Add("EmployeeSysNO", typeof(string));

            if (uc != null)
            {
                uc.Init(shiftList.Count);
            }

            foreach (var ws in shiftList)
            {
                if (!workGroup.Contains("所有") && ws.employee.basic.workgroup != workGroup)
                {
                    continue;
                }

                int maxCount = 0, CountFully = 0, CountArriveLate = 0, CountLeaveEarlyAM = 0, CountNoRecordAM = 0, CountNoRecordPM = 0, CountNoAttend = 0;

                var dayRecordList = DailyLogManager_Employee.Get_List(CommonOperation.GetTimeStamp(StartDate), CommonOperation.GetTimeStamp(EndDate), ws.employee.id);
                DateTime tm = StartDate;
                while (tm < EndDate)
                {

                    long shiftStatus = 0;
                    var day = tm.ToString(AppConst.DatePattern);

                    // Default hours 8:00 to 17:00 apply when the employee has no shift.
                    long amStartHour = 8;
                    long amStartMin = 0;
                    long pmEndHour = 17;
                    long pmEndMin = 0;

                    if (ws.workShiftList.Count == 0)
                    {

                        if (tm.DayOfWeek == DayOfWeek.Saturday || tm.DayOfWeek == DayOfWeek.Sunday)
                        {
                            shiftStatus = -1; //周六周日没排班休息，不在上班日计数器内
                        }
                        else
                        {
                            shiftStatus = 1; //没排班默认上班,在上班日计数器内
                        }
                    }
                    else
                    {
                        // Each shift visited overwrites the hours, so the day uses the hours of
                        // the shift whose break ended the loop. When no shift marks the day as
                        // working, the last shift's hours remain, but the day is not counted.
                        foreach (WorkShift w in ws.workShiftList)
                        {
                            var dateList = w.DateList.Where(d => d.date == day).ToList();
                            // A working day of a shift, by the weekday rule or by its date list,
                            // takes the shift's hours. start_time and end_time must be
                            // "H:mm"-style text. A missing minute part or a non-number throws and
                            // ends the whole report.
                            var workTimeToday = w.start_time.Split(':');
                            var closeTimeToday = w.end_time.Split(':');
                            amStartHour = long.Parse(workTimeToday[0]);
                            amStartMin = long.Parse(workTimeToday[1]);
                            pmEndHour = long.Parse(closeTimeToday[0]);
                            pmEndMin = long.Parse(closeTimeToday[1]);

                            if (dateList.Count == 0)
                            {
                                if (tm.DayOfWeek == DayOfWeek.Saturday || tm.DayOfWeek == DayOfWeek.Sunday)
                                {
                                    shiftStatus = -1; //周六周日没排班休息，不在上班日计数器内
                                }
                                else
                                {
                                    shiftStatus = 1; //没排班默认上班,在上班日计数器内
                                    break;
                                }
                            }
                            else
                            {
                                if (dateList[0].shift_status == -1)
                                {
                                    shiftStatus = -1;//不上班
                                }
                                else
                                {
                                    shiftStatus = 1;// 上班
                                    break;
                                }
                            }

                        }
                    }

                    if (shiftStatus == 1)
                    {
                        maxCount++;
                        List<dailylog_employee> res = dayRecordList.Where(r => CommonOperation.GetDateTimeFromTimeStamp(r.timestamp).Date == tm).ToList();
                        // A working day with no entry lands in NoAttendence; otherwise it is
                        // classified by its earliest and latest entry. One day can add to two
                        // categories, such as ArriveLate and LeaveEarly, so the categories need
                        // not add up to maxCount.
                        if (res.Count == 0)
                        {
                            CountNoAttend++;   //全天没记录的
                        }
                        else
                        {
                            //排序
                            res.Sort(delegate(dailylog_employee a, dailylog_employee b) { if (a.timestamp > b.timestamp) return 1; else if (a.timestamp < b.timestamp) return -1; else return 0; });

                            // After the ascending sort, the first and last entries are the
                            // earliest and latest swipes of the day; with a single swipe both are
                            // the same entry.
                            DateTime firstRecord = CommonOperation.GetDateTimeFromTimeStamp(res[0].timestamp);
                            DateTime lastRecord = CommonOperation.GetDateTimeFromTimeStamp(res[res.Count - 1].timestamp);


                            //上下班时间如： 从 7 ：00 到 16:30, 则上下班中间时间是 11:45
                            DateTime amStart = tm.AddHours(amStartHour).AddMinutes(amStartMin);
                            DateTime pmStart = tm.AddHours(pmEndHour).AddMinutes(pmEndMin);
                            // middleTime splits the day into morning and afternoon. With the
                            // default 8:00 to 17:00 the span is 9 hours and half of it is 4.5, so
                            // middleTime is 12:30.
                            double middleHour = Math.Abs((pmStart - amStart).TotalHours / 2);
                            DateTime middleTime = amStart.AddHours(middleHour);

                            //算记录时间
                            if (firstRecord < amStart)
                            {

                                // First swipe before amStart: a last swipe after pmStart is full
                                // attendance, e.g. 7:50 and 17:10. A last swipe at or before
                                // pmStart but after middleTime counts as leaving early. A last
                                // swipe at or before middleTime, as with a single 7:30 swipe,
                                // leaves the afternoon without a record.
                                if (lastRecord > pmStart)
                                {
                                    CountFully++; //上午早到，下午晚走，全勤
                                }
                                else if (lastRecord > middleTime) //middletime < lastrecord <pmend下午
                                {
                                    CountLeaveEarlyAM++;//上午早到，下午早走
                                }
                                else
                                {
                                    CountNoRecordPM++; //上午早到，下午未知
                                }
                            }
                            else if (firstRecord < middleTime) // amStart< firstrecord < middletime 上午
                            {
                                // First swipe at or after amStart but before middleTime always
                                // counts as late, e.g. 9:00 with default hours. A last swipe
                                // before pmStart adds leaving early or a missing afternoon as
                                // above, while a last swipe at or after pmStart, such as 17:30,
                                // adds nothing more.
                                CountArriveLate++; //上午迟到记录
                                if (lastRecord < pmStart)
                                {
                                    if (lastRecord > middleTime) //middletime < lastrecord <pmend下午
                                    {
                                        CountLeaveEarlyAM++; //上午迟到，下午早走
                                    }
                                    else
                                    {
                                        CountNoRecordPM++; //下午未知
                                    }
                                }
                            }
                            else  // firstrecord >= middletime ,下午
                            {
                                // A first swipe at or after middleTime means the morning has no
                                // record. A single 13:00 swipe with default hours is also before
                                // pmStart and after 12:30, so it counts as leaving early as well.
                                CountNoRecordAM++;
                                if (lastRecord < pmStart)
                                {
                                    if (lastRecord > middleTime) //middletime < lastrecord <pmend
                                    {
                                        CountLeaveEarlyAM++; //上午未知，下午早走
                                    }
                                    else
                                    {
                                        CountNoRecordPM++; //上午未知，下午未知
                                    }
                                }
                            }
                        }
                    }

                    tm = tm.AddDays(1);
                }

                //产生一行数据
                var row = dt.NewRow();
                row["name"] = ws.employee.basic.name;
                row["maxCount"] = maxCount;
                row["Fully"] = CountFully;
                row["ArriveLate"] = CountArriveLate;
                row["LeaveEarly"] = CountLeaveEarlyAM;
                row["NoRecordMorning"] = CountNoRecordAM;
                row["NoRecordAfternoon"] = CountNoRecordPM;
                row["NoAttendence"] = CountNoAttend;
                row["EmployeeSysNO"] = ws.employee.id;
                dt.Rows.Add(row);

                if (uc != null)
                {
                    uc.set_V();
                }
            }
            return dt;
        }

        /// <summary>
        /// Counts the days in [StartDate, EndDate) for which some rule has a CheckDate on that date
        /// with Status "1". A day is counted at most once even when several rules list it, because
        /// NotSaveAgain skips the remaining rules. CheckDate.Date is compared whole, so it must
        /// carry no time of day to match. Returns 0 for an empty or reversed range and whenever
        /// anything inside throws.
        /// </summary>
        private static int GetWorkDays(DateTime StartDate, DateTime EndDate, params CheckRule[] RuleList)
        {
            if (StartDate >= EndDate) return 0;

            try
            {
                int workdays = 0;
                for (DateTime dt = StartDate; dt < EndDate; dt = dt.AddDays(1))
                {
                    bool NotSaveAgain = false;

                    foreach (CheckRule cr in RuleList)
                    {
                        if (NotSaveAgain) break;
                        foreach (CheckDate cd in cr.CheckDateList)
                        {
                            if (cd.Date == dt.Date)
                            {
                                if (cd.Status == "1")
                                {
                                    workdays++;
                                    NotSaveAgain = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                return workdays;
            }
            catch
            {
                return 0;
            }
        }
    }
}
