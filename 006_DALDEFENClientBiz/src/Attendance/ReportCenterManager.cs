/*
 * Builds the data behind five attendance reports and writes each one to an Excel file through an
 * exporter class chosen by report type. The caller first calls GetAnalysedData, which turns the
 * report type "1" to "5" into a raw record table: student punch records for types 1 to 4, and
 * employee punch records plus employee statistics for type 5. AnalyseExport then hands that raw
 * table to the matching AnalyseDRAVANIXExcel method, which reshapes it into the DataSet layout
 * that report expects. The caller passes that DataSet to SetExcel with the same report type, so
 * the exporter and the layout stay paired. Student, class and employee lists are read from the
 * shared Total lists.
 */
using DALDEFEN.ClientBiz.ExcelR;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using VELLENO.Common;
using Interface;
using Interface.Persistence;
using System.Linq;

namespace DALDEFEN.ClientBiz.Attendance
{
    /// <summary>
    /// 考勤报表中心管理：考勤记录明细，考勤统计 
    /// </summary>
    public class ReportCenterManager
    {
        /// <summary>
        /// 获取学生考勤记录明细
        /// </summary>
        /// <param name="htParams"></param>
        /// <returns></returns>
        private static DataTable GetRecordDetail_Student(Hashtable htParams)
        {
            // Each row is one punch record. It carries the student's identity and class so that
            // the analysis methods can group the records by child or by class without another
            // lookup.
            DataTable dtResult = new DataTable();
            dtResult.Columns.Add("childID", typeof(string));
            dtResult.Columns.Add("StudentName", typeof(string));
            dtResult.Columns.Add("StudentID", typeof(string));
            dtResult.Columns.Add("ClassID", typeof(string));
            dtResult.Columns.Add("ClassName", typeof(string));
            dtResult.Columns.Add("RecordTime", typeof(string));

            // The range strings are parsed and converted to timestamps once, before the loop.
            // DateTime.Parse throws on a blank or malformed StartTime or EndTime, so a bad range
            // stops the report before any row is built.
            long ltStartTime = CommonOperation.GetTimeStamp((DateTime.Parse(htParams["StartTime"].ToString().Trim())));
            long ltEndTime = CommonOperation.GetTimeStamp(DateTime.Parse(htParams["EndTime"].ToString().Trim()));
            foreach (StudentInfo si in Total.StudentList)
            {
                // The class filter applies only when htParams has an entry under exactly this key.
                // Otherwise every student in Total.StudentList is included.
                if (htParams.ContainsKey("classID"))
                {
                    if ((si.basic.class_id.ToString() != htParams["classID"].ToString()))
                        continue;
                }                
                // Daily logs are fetched one student at a time, so the number of queries grows
                // with the number of students who pass the filter.
                List<dailylog_student> dailyStudentList = DailyLogManager_Student.Get_List(ltStartTime, ltEndTime, si.basic.child_id);
                foreach (dailylog_student s in dailyStudentList)
                {
                    DataRow drNew = dtResult.NewRow();
                    drNew["childID"] = s.child_id;
                    drNew["StudentName"] = si.basic.name;
                    // Students without extended info get an empty StudentID rather than a null, so
                    // later ToString calls on this column do not fail.
                    drNew["StudentID"] = si.ext == null ? string.Empty : si.ext.student_id;
                    drNew["ClassID"] = si.basic.class_id;
                    drNew["ClassName"] = si.basic.class_name;
                    // RecordTime holds the converted timestamp. The analysis methods parse it back
                    // with DateTime.Parse or Convert.ToDateTime, so its text form must stay
                    // parseable.
                    drNew["RecordTime"] = CommonOperation.GetDateTimeFromTimeStamp(s.timestamp);
                    dtResult.Rows.Add(drNew);
                }
            }
            return dtResult;
        }

        /// <summary>
        /// Gives one row per employee punch record in the range. It applies no filter, so every
        /// employee in Total.EmployeeList is covered. GroupName comes from the employee's
        /// workgroup.
        /// </summary>
        private static DataTable GetRecordDetail_Employee(Hashtable htParams)
        {
            DataTable dtResult = new DataTable();
            dtResult.Columns.Add("EmployeeSysNO", typeof(string));
            dtResult.Columns.Add("EmployeeName", typeof(string));
            dtResult.Columns.Add("GroupName", typeof(string));
            dtResult.Columns.Add("RecordTime", typeof(string));

            foreach (EmployeeInfo_bs employee in Total.EmployeeList)
            {
                // The start and end strings are parsed again for every employee. A malformed range
                // throws on the first employee, and an empty employee list returns an empty table
                // without parsing anything.
                List<dailylog_employee> dailyEmployeeList = DailyLogManager_Employee.Get_List(CommonOperation.GetTimeStamp((DateTime.Parse(htParams["StartTime"].ToString().Trim()))), CommonOperation.GetTimeStamp(DateTime.Parse(htParams["EndTime"].ToString().Trim())), employee.id);
                foreach (dailylog_employee d in dailyEmployeeList)
                {
                    DataRow drNew = dtResult.NewRow();
                    drNew["EmployeeSysNO"] = employee.id;
                    drNew["EmployeeName"] = employee.basic.name;
                    drNew["GroupName"] = employee.basic.workgroup;
                    drNew["RecordTime"] = CommonOperation.GetDateTimeFromTimeStamp(d.timestamp);
                    dtResult.Rows.Add(drNew);
                }
            }
            return dtResult;
        }

        /// <summary>
        /// 获取教师考勤统计
        /// </summary>
        /// <param name="htParams"></param>
        /// <returns></returns>
        private static DataTable GetWorkCheckDetail(Hashtable htParams)
        {
            return null;
        }

        /// <summary>
        /// The four strings come straight from the caller. StartTime and EndTime must be parseable
        /// by DateTime.Parse. ClassSysNO is used only by types 1 and 2, where "-1" means all
        /// classes.
        /// </summary>
        public static DataSet GetAnalysedData(string ReportType, string ClassSysNO, string StartTime, string EndTime)
        {
            Hashtable htParams = new Hashtable();
            htParams["StartTime"] = StartTime;
            htParams["EndTime"] = EndTime;
            DataTable dtSource = null;
            DataTable dtSource2 = null;
            DataTable dtSource3 = null;
            // Types 1 and 2 are filtered by class and types 3 and 4 cover all students. Type 5
            // covers employees. Any other value returns null before AnalyseExport runs.
            switch (ReportType)
            {
                case "1":
                case "2":
                    // The key written here is the one that AnalyseDRAVANIXExcel1 and
                    // AnalyseDRAVANIXExcel2 read back with htParams["ClassID"]. Types 3 and 4
                    // leave it unset, and their analysis methods do not read it.
                    htParams["ClassID"] = ClassSysNO;
                    dtSource = GetRecordDetail_Student(htParams);
                    break;
                case "3":
                case "4":
                    dtSource = GetRecordDetail_Student(htParams);
                    break;
                case "5":
                    dtSource = GetRecordDetail_Employee(htParams);
                    // The statistics table must have an EmployeeSysNO column and the seven
                    // statistic columns that AnalyseDRAVANIXExcel5 copies, or the indexers there
                    // will throw.
                    dtSource2 = WorkCheckManager.GetEmployeeStatisticsUI(DateTime.Parse(StartTime), DateTime.Parse(EndTime), "所有", null);
                    dtSource3 = null;
                    break;
                default:
                    return null;
            }
            // htParams is passed on so that the analysis step sees the same range and class that
            // built the raw table.
            DataSet dsResult = AnalyseExport(dtSource, dtSource2, dtSource3, ReportType, htParams);
            return dsResult;
        }

        /// <summary>
        /// The exporter class must match the DataSet layout made for the same ReportType. For
        /// example, a type "2" DataSet holds a day grid and a header table, and only the type 2
        /// exporter expects that. An unknown type returns without writing a file.
        /// </summary>
        public static void SetExcel(string ReportType, string FileName, DataSet dsData)
        {
            ExcelBase variable = null;
            switch (ReportType)
            {
                case "1":
                    variable = new DRAVANIXExcel1();
                    break;
                case "2":
                    variable = new DRAVANIXExcel2();
                    break;
                case "3":
                    variable = new DRAVANIXExcel3();
                    break;
                case "4":
                    variable = new DRAVANIXExcel4();
                    break;
                case "5":
                    variable = new DRAVANIXExcel5();
                    break;
                default:
                    return;
            }
            // FileName and dsData go to the exporter unchanged. A null dsData, which
            // GetAnalysedData returns for unknown types, is not checked here.
            variable.GetExcel(dsData, FileName);
            return;
        }

        /// <summary>
        /// Each report type goes to its own layout builder. Type 3 needs no htParams because it
        /// counts by month across the whole raw table. An unknown type yields null.
        /// </summary>
        private static DataSet AnalyseExport(DataTable dtSource, DataTable dtSource2, DataTable dtSource3, string ReportType, Hashtable htParams)
        {
            DataSet dtResult = null;
            switch (ReportType)
            {
                case "1":
                    dtResult = AnalyseDRAVANIXExcel1(dtSource, htParams);
                    break;
                case "2":
                    dtResult = AnalyseDRAVANIXExcel2(dtSource, htParams);
                    break;
                case "3":
                    dtResult = AnalyseDRAVANIXExcel3(dtSource);
                    break;
                case "4":
                    dtResult = AnalyseDRAVANIXExcel4(dtSource, htParams);
                    break;
                case "5":
                    dtResult = AnalyseDRAVANIXExcel5(dtSource, dtSource2, dtSource3, htParams);
                    break;
                default:
                    break;
            }
            return dtResult;
        }

        /// <summary>
        /// Finds missed punches. For each child on a work shift, every day in the range that the
        /// child's schedule marks as required is checked, and any such day without a punch gives
        /// one row of date, class and name.
        /// </summary>
        private static DataSet AnalyseDRAVANIXExcel1(DataTable dtSource, Hashtable htParams)
        {
            List<StudentWithRecord> listALL = new List<StudentWithRecord>();//班级宝宝集合
            // Only types 1 and 2 set this key. "-1" keeps children of all classes. Any other value
            // keeps only children whose class_id text matches it.
            string ClassSysNO = htParams["ClassID"].ToString().Trim();
            //加入班级的全部小朋友
            List<Student_WorkShift> stu_workShift_list = WorkCheckSetManager.GetStudentWorkShiftList(WorkCheckSetManager.GetWorkShiftList());
            foreach (Student_WorkShift s in stu_workShift_list)
            {
                if (ClassSysNO != "-1")
                {
                    if (s.student.basic.class_id.ToString() != ClassSysNO)
                        continue;
                }
                StudentWithRecord swn = new StudentWithRecord();
                swn.ChildID = s.student.basic.child_id;
                swn.StudentName = s.student.basic.name;
                swn.ClassName = s.student.basic.class_name;
                listALL.Add(swn);
            }

            //填写考勤时间
            foreach (DataRow dr in dtSource.Rows)
            {
                // The raw table names the column childID. DataTable column lookup by name falls
                // back to a case-insensitive match, so "ChildID" finds it.
                string strChildID = dr["ChildID"].ToString().Trim();
                string strRecordTime = dr["RecordTime"].ToString().Trim();
                // A record goes to the first child with a matching ID. Records for children
                // outside listALL, such as those in other classes or without a shift entry, are
                // dropped.
                foreach (StudentWithRecord sw in listALL)
                {
                    if (sw.ChildID == strChildID)
                    {
                        sw.RecordTimeList.Add(strRecordTime);
                        break;
                    }
                }
            }

            //缺卡数据
            List<StudentNotAttend> listNoRecord = new List<StudentNotAttend>();
            // These are parsed as full DateTime values, so any time of day in StartTime carries
            // into every t in the loop below.
            DateTime dtStartTime = DateTime.Parse(htParams["StartTime"].ToString());
            DateTime dtEndTime = DateTime.Parse(htParams["EndTime"].ToString());
            foreach (StudentWithRecord s in listALL)//遍历全部小朋友
            {
                // The range includes the start date and excludes the end date. A start on a Monday
                // and an end on the following Monday gives seven days, and without schedule
                // entries five of them (the weekdays) are required.
                for (DateTime t = dtStartTime; t < dtEndTime; t=t.AddDays(1))//指定日期区间
                {
                    string day = t.ToString(VELLENO.Common.AppConst.DatePattern);
                    List<WorkShift_Date> wsd_list_weekdays = new List<WorkShift_Date>();//小朋友当天的休息表集合
                    // The list of shifts for this child is searched again on every day. Only the
                    // first matching Student_WorkShift entry's shifts are used.
                    List<Student_WorkShift> stu_workShift = stu_workShift_list.Where(w => w.student.basic.child_id == s.ChildID).ToList();
                    if (stu_workShift.Count > 0)
                        foreach (WorkShift ws in stu_workShift[0].workShiftList)//遍历小朋友休息表集合周课表
                        {
                            List<WorkShift_Date> wsd_list = ws.DateList.Where(d => d.date == day).ToList();//小朋友当天休息表
                            wsd_list_weekdays.AddRange(wsd_list);
                        }

                    //必须的打卡日定义
                    long temp;
                    // With no schedule entry for the day, Saturday and Sunday are rest days and
                    // every other day is required.
                    if (wsd_list_weekdays.Count == 0)//没有出勤休息表，按周末判断
                    {
                        if (t.DayOfWeek == DayOfWeek.Saturday || t.DayOfWeek == DayOfWeek.Sunday)
                            temp = 0;
                        else
                            temp = 1;
                    }
                    else//周课表有出勤休息表
                    {
                        // When schedule entries exist, the day is required if at least one of them
                        // has shift_status 1. Entries with any other status make it a rest day.
                        if (wsd_list_weekdays.Where(d => d.shift_status == 1).ToList().Count > 0)//出勤
                            temp = 1;
                        else
                            temp = 0;//休息
                    }
                    //必须的打卡日判断
                    if (temp == 1)
                    {
                        // A record counts for the day only if its date equals t exactly.
                        // DateTime.Parse(d).Date has no time part, so if t carries a time of day,
                        // no record can match.
                        if (s.RecordTimeList.Where(d => DateTime.Parse(d).Date == t).ToList().Count == 0)
                        {
                            StudentNotAttend tmpNoRecord = new StudentNotAttend();
                            tmpNoRecord.StudentSysNO = s.ChildID;
                            tmpNoRecord.StudentName = s.StudentName;
                            tmpNoRecord.CheckDate = t.ToString(VELLENO.Common.AppConst.DatePattern);
                            tmpNoRecord.ClassName = s.ClassName;
                            listNoRecord.Add(tmpNoRecord);
                        }

                    }
                }
            }

            //缺卡数据Table
            DataTable dtSource1 = new DataTable();
            // These three columns, in this order, are the only table that the type 1 exporter
            // receives.
            dtSource1.Columns.Add("CheckDate", typeof(string));
            dtSource1.Columns.Add("ClassName", typeof(string));
            dtSource1.Columns.Add("StudentName", typeof(string));
            foreach (StudentNotAttend s in listNoRecord)//遍历全部缺卡记录
            {
                List<object> list = new List<object>();
                list.Add(s.CheckDate);
                list.Add(s.ClassName);
                list.Add(s.StudentName);
                dtSource1.Rows.Add(list.ToArray());
            }
            DataSet dsResult = new DataSet();
            dsResult.Tables.Add(dtSource1);
            return dsResult;
        }

        /// <summary>
        /// Builds a grid of one row per student of the class (or of all students for "-1"), with
        /// columns "1" to "31" marked for days that have a punch, a SUM column, and a second header
        /// table of class name, year and month.
        /// </summary>
        private static DataSet AnalyseDRAVANIXExcel2(DataTable dtSource, Hashtable htParams)
        {
            //1.构建人员相关数据
            List<StudentWithDay> listALL = new List<StudentWithDay>();//班级宝宝集合
            string ClassSysNO = htParams["ClassID"].ToString().Trim();
            string ClassName = string.Empty;
            DateTime dtStart = DateTime.Parse(htParams["StartTime"].ToString());
            foreach (StudentInfo s in Total.StudentList)//遍历全部小朋友
            {
                 // ClassName is overwritten by each student who matches. It ends as the class name
                 // of the last match, or as the all-classes label for "-1". If no student matches,
                 // it stays empty.
                 if (ClassSysNO != "-1")
                 {
                    if (s.basic.class_id.ToString() != ClassSysNO)
                        continue;
                     ClassName=s.basic.class_name;
                 }
                 else
                 {
                    ClassName="所有班级";
                 }
                // The student is looked up again in Total.StudentList by child_id, and the first
                // match supplies StudentID. If ext is null, StudentID is empty.
                List<StudentInfo> studentList = Total.StudentList.Where(t => t.basic.child_id == s.basic.child_id).ToList();

                StudentWithDay tmp = new StudentWithDay();
                tmp.ChildID = s.basic.child_id;
                tmp.StudentID =studentList.Count==0?string.Empty:studentList[0].ext==null?string.Empty: studentList[0].ext.student_id;
                tmp.StudentName = s.basic.name;
                listALL.Add(tmp);
            }

            //2.考勤数据 
            foreach (DataRow dr in dtSource.Rows)
            {
                string strChildID = dr["ChildID"].ToString().Trim();
                string strRecordTime = dr["RecordTime"].ToString().Trim();
                 // Only the day of the month is kept. A punch on the 3rd of any month marks column
                 // "3", and two punches on the same day give one mark.
                 string day = Convert.ToDateTime(strRecordTime).Day.ToString();
                //填写数据
                foreach (StudentWithDay sw in listALL)
                {
                    if (sw.ChildID == strChildID)
                    {
                        // A mark is set, not a count, so repeated records on one day are
                        // idempotent.
                        sw.DaySUM[day] = "√";
                        break;
                    }
                }
            }

            //3.表格数据
            DataTable dtResult = new DataTable();
            dtResult.Columns.Add("StudentID", typeof(string));
            dtResult.Columns.Add("StudentName", typeof(string));
            // Columns 1 to 31 are always made, whatever the month's length. A day column without a
            // punch takes whatever DaySUM holds by default.
            for (int i = 1; i < 32; i++)
            {
                dtResult.Columns.Add(i.ToString(), typeof(string));
            }
            dtResult.Columns.Add("SUM", typeof(string));

            //加入表格数据
            foreach (StudentWithDay s in listALL)
            {
                // GetAllSUM must run before AllSUM is read, so the total reflects the marks set
                // above.
                s.GetAllSUM();
                List<object> list = new List<object>();
                list.Add(s.StudentID);
                list.Add(s.StudentName);
                for (int i = 1; i < 32; i++)
                {
                    list.Add(s.DaySUM[i.ToString()].ToString());
                }
                list.Add(s.AllSUM);
                dtResult.Rows.Add(list.ToArray());
            }

            //4.统计附加数据
            DataTable dtResult1 = new DataTable();
            dtResult1.Columns.Add("ClassName", typeof(string));
            dtResult1.Columns.Add("Year", typeof(string));
            dtResult1.Columns.Add("Month", typeof(string));
            // Year and month come from the requested start time.
            dtResult1.Rows.Add(ClassName, dtStart.Year.ToString(), dtStart.Month.ToString());
            DataSet dsResult = new DataSet();
            dsResult.Tables.Add(dtResult);
            dsResult.Tables.Add(dtResult1);
            return dsResult;
        }

        /// <summary>
        /// Counts punch records per class per calendar month across all students. A total row adds
        /// up the same counts for every record that matched a known class.
        /// </summary>
        private static DataSet AnalyseDRAVANIXExcel3(DataTable dtSource)
        {
            //1.按班级构建数据
            List<ClassWithMonth> listALL = new List<ClassWithMonth>();//班级类别集合
            List<ClassInfo_ID> ClassInfo_List = Total.ClassList;
            foreach (ClassInfo_ID c in ClassInfo_List)
            {
                ClassWithMonth tmp = new ClassWithMonth();
                tmp.ClassID = c.class_id.ToString();
                tmp.ClassName = c.name;
                listALL.Add(tmp);
            }
            // The total row has no ClassID, so the matching loop below never selects it directly.
            // It is only increased next to a class row and is added after the loop, so it comes
            // last.
            ClassWithMonth tmp1 = new ClassWithMonth();
            tmp1.ClassName = "全园总计";
            //填充DataTable数据
            foreach (DataRow dr in dtSource.Rows)
            {
                // The variable holds the class ID from the raw row, not a child ID. Records whose
                // class is not in Total.ClassList are left out of both their class row and the
                // total.
                string strChildID = dr["ClassID"].ToString().Trim();
                string strRecordTime = dr["RecordTime"].ToString().Trim();
                string month = Convert.ToDateTime(strRecordTime).Month.ToString();
                foreach (ClassWithMonth c in listALL)
                {
                    if (c.ClassID == strChildID)
                    {
                        // MonthSUM is indexed by the month number as text ("1" to "12"), and each
                        // record adds one. A class with twelve punches in March shows 12 under
                        // column "3".
                        c.MonthSUM[month]++;
                        tmp1.MonthSUM[month]++;
                        break;
                    }
                }
            }
            // Adding the total row after the counting loop keeps it from matching any record and
            // places it at the bottom of the sheet.
            listALL.Add(tmp1);

            //2.构建Excel表数据
            DataTable dtResult = new DataTable();
            dtResult.Columns.Add("ClassName", typeof(string));
            for (int i = 1; i < 13; i++)//整数月份一个遍历
            {
                dtResult.Columns.Add(i.ToString(), typeof(string));
            }
            foreach (ClassWithMonth c in listALL)
            {
                List<object> list = new List<object>();
                list.Add(c.ClassName);
                for (int i = 1; i < 13; i++)
                {
                    list.Add(c.MonthSUM[i.ToString()].ToString());
                }
                dtResult.Rows.Add(list.ToArray());
            }

            //3.返回结果
            DataSet dsResult = new DataSet();
            dsResult.Tables.Add(dtResult);
            return dsResult;
        }

        /// <summary>
        /// The same as the month report, but counts are grouped by day of the month in columns "1"
        /// to "31", with a SUM column and a header table of year and month.
        /// </summary>
        private static DataSet AnalyseDRAVANIXExcel4(DataTable dtSource, Hashtable htParams)
        {
            //1.按班级构建数据
            List<ClassWithDay> listALL = new List<ClassWithDay>();//班级类别集合
            List<ClassInfo_ID> ClassInfo_List = Total.ClassList;
            foreach (ClassInfo_ID c in ClassInfo_List)
            {
                ClassWithDay tmp = new ClassWithDay();
                tmp.ClassID = c.class_id.ToString();
                tmp.ClassName = c.name;
                listALL.Add(tmp);
            }
            // As in the month report, this total row only grows next to a matched class and is
            // appended last.
            ClassWithDay tmp1 = new ClassWithDay();
            tmp1.ClassName = "全园总计";
            //填充DataTable数据
            foreach (DataRow dr in dtSource.Rows)
            {
                string strChildID = dr["ClassID"].ToString().Trim();
                string strRecordTime = dr["RecordTime"].ToString().Trim();
                // Only the day number is used, so records from different months that share a day
                // number are added together in one column.
                string day = Convert.ToDateTime(strRecordTime).Day.ToString();
                foreach (ClassWithDay c in listALL)
                {
                    if (c.ClassID == strChildID)
                    {
                        // Both the class row and the total row are increased, so the total equals
                        // the sum of the class rows for each day.
                        c.DaySUM[day]++;
                        tmp1.DaySUM[day]++;
                        break;
                    }
                }
            }
            listALL.Add(tmp1);

            //2.构建Excel表数据
            DataTable dtResult = new DataTable();
            dtResult.Columns.Add("ClassName", typeof(string));
            for (int i = 1; i < 32; i++)//按日遍历
            {
                dtResult.Columns.Add(i.ToString(), typeof(string));
            }
            dtResult.Columns.Add("SUM", typeof(string));
            foreach (ClassWithDay c in listALL)
            {
                // The totals must be computed before AllSUM is read for the SUM column.
                c.GetAllSUM();
                List<object> list = new List<object>();
                list.Add(c.ClassName);
                for (int i = 1; i < 32; i++)
                {
                    list.Add(c.DaySUM[i.ToString()].ToString());
                }
                list.Add(c.AllSUM);
                dtResult.Rows.Add(list.ToArray());
            }
            //加入附加数据表
            DataTable dtResult1 = new DataTable();
            dtResult1.Columns.Add("Year", typeof(string));
            dtResult1.Columns.Add("Month", typeof(string));
            // Like the per-child grid, this header takes the year and month from the requested start time.
            DateTime dtStart = DateTime.Parse(htParams["StartTime"].ToString());
            dtResult1.Rows.Add(dtStart.Year.ToString(), dtStart.Month.ToString());

            //3.返回结果
            DataSet dsResult = new DataSet();
            dsResult.Tables.Add(dtResult);
            dsResult.Tables.Add(dtResult1);
            return dsResult;
        }

        /// <summary>
        /// Builds one row per employee. It holds punch marks for days 1 to 31, the seven statistic
        /// columns copied from dtSource2, and DayOffInfo from DayOffMemo. A second table holds the
        /// start month.
        /// </summary>
        private static DataSet AnalyseDRAVANIXExcel5(DataTable dtSource, DataTable dtSource2, DataTable dtSource3, Hashtable htParams)
        {
            //1.教师构建数据
            List<EmployeeWithDay> listALL = new List<EmployeeWithDay>();//教师集合
            Hashtable dayofffile_List = new Hashtable();
            // Every employee in Total.EmployeeList gets a row, even one with no punches or
            // statistics.
            foreach (EmployeeInfo_bs c in Total.EmployeeList)
            {
                EmployeeWithDay tmp = new EmployeeWithDay();
                tmp.EmployeeSysNO = c.id.ToString();
                tmp.EmployeeName = c.basic.name;
                tmp.GroupName = c.basic.workgroup;
                listALL.Add(tmp);
            }
            //填充DataTable数据
            foreach (DataRow dr in dtSource.Rows)
            {
                string strChildID = dr["EmployeeSysNO"].ToString().Trim();
                string strRecordTime = dr["RecordTime"].ToString().Trim();
                // As in the student grid, only the day of the month is kept. A punch on the 15th
                // of any month marks column "15".
                string day = Convert.ToDateTime(strRecordTime).Day.ToString();
                foreach (EmployeeWithDay c in listALL)
                {
                    if (c.EmployeeSysNO == strChildID)
                    {
                        // The day is marked rather than counted, so several punches on one day
                        // show a single mark.
                        c.DaySUM[day] = "√";
                        break;
                    }
                }
            }
            //填写统计数据
            foreach (DataRow dr in dtSource2.Rows)
            {
                // Statistic rows are matched to employees by EmployeeSysNO text. A row with no
                // matching employee is ignored.
                string strChildID = dr["EmployeeSysNO"].ToString().Trim();
                foreach (EmployeeWithDay c in listALL)
                {
                    if (c.EmployeeSysNO == strChildID)
                    {
                        // Values are copied as trimmed text. An employee with no row in dtSource2
                        // keeps whatever the Statistics entries already held.
                        c.Statistics["MaxCount"] = dr["MaxCount"].ToString().Trim();
                        c.Statistics["Fully"] = dr["Fully"].ToString().Trim();
                        c.Statistics["ArriveLate"] = dr["ArriveLate"].ToString().Trim();
                        c.Statistics["LeaveEarly"] = dr["LeaveEarly"].ToString().Trim();
                        c.Statistics["NoRecordMorning"] = dr["NoRecordMorning"].ToString().Trim();
                        c.Statistics["NoRecordAfternoon"] = dr["NoRecordAfternoon"].ToString().Trim();
                        c.Statistics["NoAttendence"] = dr["NoAttendence"].ToString().Trim();
                        break;
                    }
                }
            }

            //2.构建Excel表数据
            DataTable dtResult = new DataTable();
            dtResult.Columns.Add("GroupName", typeof(string));
            dtResult.Columns.Add("EmployeeName", typeof(string));

            for (int i = 1; i < 32; i++)//按日遍历
            {
                dtResult.Columns.Add(i.ToString(), typeof(string));
            }
            dtResult.Columns.Add("MaxCount", typeof(string));
            dtResult.Columns.Add("Fully", typeof(string));
            dtResult.Columns.Add("ArriveLate", typeof(string));
            dtResult.Columns.Add("LeaveEarly", typeof(string));
            dtResult.Columns.Add("NoRecordMorning", typeof(string));
            dtResult.Columns.Add("NoRecordAfternoon", typeof(string));
            dtResult.Columns.Add("NoAttendence", typeof(string));
            // DayOffInfo is filled from DayOffMemo, which this method never sets.
            dtResult.Columns.Add("DayOffInfo", typeof(string));
            foreach (EmployeeWithDay c in listALL)
            {
                List<object> list = new List<object>();
                list.Add(c.GroupName);
                list.Add(c.EmployeeName);
                for (int i = 1; i < 32; i++)
                {
                    list.Add(c.DaySUM[i.ToString()].ToString());
                }
                list.Add(c.Statistics["MaxCount"]);
                list.Add(c.Statistics["Fully"]);
                list.Add(c.Statistics["ArriveLate"]);
                list.Add(c.Statistics["LeaveEarly"]);
                list.Add(c.Statistics["NoRecordMorning"]);
                list.Add(c.Statistics["NoRecordAfternoon"]);
                list.Add(c.Statistics["NoAttendence"]);
                list.Add(c.DayOffMemo);
                dtResult.Rows.Add(list.ToArray());
            }

            DataTable dtResult1 = new DataTable();
            dtResult1.Columns.Add("Month", typeof(string));
            // The header table holds only the month, parsed from StartTime again.
            dtResult1.Rows.Add(DateTime.Parse(htParams["StartTime"].ToString()).Month.ToString());

            //3.返回结果
            DataSet dsResult = new DataSet();
            dsResult.Tables.Add(dtResult);
            dsResult.Tables.Add(dtResult1);
            return dsResult;
        }

        /// <summary>
        /// Maps leave codes "1" to "8" to their leave-type names. Any other value falls to the
        /// default label, including a null string, which switch sends to default.
        /// </summary>
        private static string GetReasonName(string ReasonSysNO)
        {
            string strReason = string.Empty;
            switch (ReasonSysNO)
            {
                case "1":
                    strReason = "病假";
                    break;
                case "2":
                    strReason = "事假";
                    break;
                case "3":
                    strReason = "休假";
                    break;
                case "4":
                    strReason = "护理假";
                    break;
                case "5":
                    strReason = "婚假";
                    break;
                case "6":
                    strReason = "产假";
                    break;
                case "7":
                    strReason = "丧假";
                    break;
                case "8":
                    strReason = "探亲假";
                    break;
                default:
                    strReason = "其他";
                    break;
            }
            return strReason;
        }
    }
}
