// The typed data sets the report managers fill (their .xsd files are not part of the tree): one
// table of string columns each, named as the rows that are imported into them.
using System.Data;

namespace VELLENO.Client.Report.ReportSource
{
    /// <summary>学生基本信息汇总: the columns of the student grid that the summary prints.</summary>
    public class dsStudentSUM : DataSet
    {
        public dsStudentSUM()
        {
            Tables.Add(dsTable.Create("dtStudentSUM", "name", "gender", "StudentID", "ClassName", "birthday", "student_type", "relativeName", "Address"));
        }
    }

    /// <summary>员工基本信息汇总</summary>
    public class dsEmployeeSUM : DataSet
    {
        public dsEmployeeSUM()
        {
            Tables.Add(dsTable.Create("dtEmployeeSUM", "Name", "Gender", "Birthday", "MobilePhone", "WorkID", "WorkGroupName", "WorkDuty", "InDate", "Address"));
        }
    }

    /// <summary>历史学生单人: one row per history record (HistoryManager.GetStutentInfoSingle).</summary>
    public class dsHistorySingleList : DataSet
    {
        public dsHistorySingleList()
        {
            Tables.Add(dsTable.Create("dtHistorySingleList", "Name", "Gender", "StudentID", "Birthday", "StudentType", "LogType", "LogDescription", "LogTime", "LogMemo"));
        }
    }

    /// <summary>财务报表: ten value columns under the ten column titles.</summary>
    public class dsFinancialReport : DataSet
    {
        public dsFinancialReport()
        {
            Tables.Add(new dtFinancialReportDataTable());
        }

        public class dtFinancialReportDataTable : DataTable
        {
            public dtFinancialReportDataTable() : base("dtFinancialReport")
            {
                for (int i = 1; i <= 10; i++) Columns.Add("Value" + i, typeof(string));
            }
        }
    }

    static class dsTable
    {
        internal static DataTable Create(string name, params string[] columns)
        {
            DataTable dt = new DataTable(name);
            foreach (string column in columns) dt.Columns.Add(column, typeof(string));
            return dt;
        }
    }
}
