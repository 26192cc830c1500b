/*
 * Holds the per-class, per-student and per-employee aggregates that attendance reports fill, with
 * every counter preset so each key exists before filling. Month keys are "1" to "12" and day keys
 * "1" to "31", written without leading zeros, so callers must index by the plain number text. The
 * day-based classes compute AllSUM through GetAllSUM, which adds to the current total instead of
 * resetting it, so it belongs after the days are filled and is called once.
 */
using System.Collections.Generic;

namespace DALDEFEN.ClientBiz.ExcelR
{
    class ClassWithMonth //幼儿报表-出勤统计表
    {
        public string ClassID;
        public string ClassName;
        public Dictionary<string, int> MonthSUM;
        public ClassWithMonth()
        {
            ClassID = string.Empty;
            ClassName = string.Empty;
            MonthSUM = new Dictionary<string, int>();
            for (int i = 1; i < 13; i++)
            {
                MonthSUM.Add(i.ToString(), 0);
            }
        }
    }

    class ClassWithDay //教职工报表-班级统计
    {
        public string ClassID;
        public string ClassName;
        public Dictionary<string, int> DaySUM;
        public int AllSUM;
        public ClassWithDay()
        {
            ClassID = string.Empty;
            ClassName = string.Empty;
            // Every class gets 31 day slots; days a month lacks keep 0 and add nothing to AllSUM.
            DaySUM = new Dictionary<string, int>();
            AllSUM = 0;
            for (int i = 1; i < 32; i++)
            {
                DaySUM.Add(i.ToString(), 0);
            }
        }
        public void GetAllSUM()
        {
            foreach (KeyValuePair<string, int> kv in DaySUM)
            {
                AllSUM += kv.Value;
            }
        }
    }

    class StudentWithDay //幼儿报表-幼儿出勤统计
    {
        public string ChildID;
        public string StudentID;
        public string StudentName;
        public Dictionary<string, string> DaySUM;
        public int AllSUM;
        public StudentWithDay()
        {
            ChildID = string.Empty;
            StudentID = string.Empty;
            StudentName = string.Empty;
            // Each day starts as "×", and GetAllSUM counts only days set to "√", so any other mark
            // counts as absent.
            DaySUM = new Dictionary<string, string>();
            AllSUM = 0;
            for (int i = 1; i < 32; i++)
            {
                DaySUM.Add(i.ToString(), "×");
            }
        }
        public void GetAllSUM()
        {
            foreach (KeyValuePair<string, string> kv in DaySUM)
            {
                if (kv.Value == "√")
                {
                    AllSUM++;
                }
            }
        }
    }

    class StudentWithRecord //出入记录报表
    {
        public string ClassName;
        public string ChildID;
        public string StudentName;
        /// <summary>
        /// Record times are kept as text, in the order they are added.
        /// </summary>
        public List<string> RecordTimeList;
        public StudentWithRecord()
        {
            ClassName = string.Empty;
            ChildID = string.Empty;
            StudentName = string.Empty;
            RecordTimeList = new List<string>();
        }
    }
    /// <summary>
    /// One entry per student and date, with the date kept as text in CheckDate and every field
    /// empty until set.
    /// </summary>
    class StudentNotAttend
    {
        public string ClassName;
        public string StudentSysNO;
        public string StudentName;
        public string CheckDate;
        public StudentNotAttend()
        {
            ClassName = string.Empty;
            StudentSysNO = string.Empty;
            StudentName = string.Empty;
            CheckDate = string.Empty;
        }
    }

    class EmployeeWithDay //教职工报表-个人统计
    {
        public string EmployeeSysNO;
        public string GroupName;
        public string EmployeeName;
        public Dictionary<string, string> DaySUM;
        /// <summary>
        /// The Statistics keys are named like the columns of GetEmployeeStatisticsUI's table,
        /// except that "MaxCount" is capitalized, and each starts as the text "0".
        /// </summary>
        public Dictionary<string, string> Statistics;
        public string DayOffMemo;
        public int AllSUM;
        public EmployeeWithDay()
        {
            EmployeeSysNO = string.Empty;
            GroupName = string.Empty;
            EmployeeName = string.Empty;
            DaySUM = new Dictionary<string, string>();
            Statistics = new Dictionary<string, string>();
            AllSUM = 0;
            DayOffMemo = string.Empty;
            for (int i = 1; i < 32; i++)
            {
                DaySUM.Add(i.ToString(), "×");
            }

            Statistics.Add("MaxCount", "0");
            Statistics.Add("Fully", "0");
            Statistics.Add("ArriveLate", "0");
            Statistics.Add("LeaveEarly", "0");
            Statistics.Add("NoRecordMorning", "0");
            Statistics.Add("NoRecordAfternoon", "0");
            Statistics.Add("NoAttendence", "0");
        }
        public void GetAllSUM()
        {
            foreach (KeyValuePair<string, string> kv in DaySUM)
            {
                if (kv.Value == "√")
                {
                    AllSUM++;
                }
            }
        }
    }
}
