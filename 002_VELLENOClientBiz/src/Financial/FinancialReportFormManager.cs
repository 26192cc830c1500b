/*
 * Builds a cross-tab of fee totals with one row per class or per student, one column per fee
 * project, a row total, and a final grand-total row. GetReport drives the whole process. GetFrame
 * gets the empty grid from GetBasicFrame and adds host rows through GetClassInfo or
 * GetStudentInfo. GetReceiptDetail turns the filtered receipts into one row per receipt item,
 * keyed by host and project, and GetReport adds those amounts into the grid before summing.
 * Receipts, students and classes come from lists held by FinancialReceiptManager_bs and
 * DALDEFEN.ClientBiz.Total, not from SQL. htParams must hold HostType: "Class" groups by class,
 * and any other value groups by student.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Collections;

using DALDEFEN.ClientBiz;
using Interface.Persistence;
using DALDEFEN.ClientBiz.Financial;
using VELLENO.Common;

namespace VELLENO.ClientBiz.Financial
{
    /// <summary>
    /// 财务报表管理
    /// </summary>
    public class FinancialReportFormManager
    {
        #region 班级/学员缴费项目统计

        public static DataTable GetReport(Hashtable htParams)
        {
            DataTable dtFrame = GetFrame(htParams);

            DataTable dtData = GetReceiptDetail(htParams);

            foreach (DataRow dr in dtData.Rows)
            {
                string HostSysNO = dr["HostSysNO"].ToString().Trim();
                string HostName = dr["HostName"].ToString().Trim();
                string ProjectSysNO = dr["ProjectSysNO"].ToString().Trim();
                // The ￥ sign is removed so the amount can be parsed as a number.
                string SUMValue = dr["SUMValue"].ToString().Replace("￥", string.Empty).Trim();

                // An item whose project has no column, such as one left out by ProjectSysNO, is
                // dropped.
                if (dtFrame.Columns.Contains(ProjectSysNO))
                {
                    // Finds the host's row. An item for a host without a row is dropped, and when
                    // several rows match only the first is updated.
                    DataRow[] drArray = dtFrame.Select("HostSysNO = '" + HostSysNO + "'");

                    if (drArray.Length == 0)
                    {
                        continue;
                    }

                    DataRow drGetValue = drArray[0];

                    double DValue = 0;

                    double SValue = 0;

                    // An empty or unparsable cell counts as 0, and so does an unparsable amount,
                    // so a bad value is passed over instead of raising an error.
                    try
                    {
                        DValue = double.Parse(drGetValue[ProjectSysNO].ToString().Trim());
                    }
                    catch
                    {

                    }

                    try
                    {
                        SValue = double.Parse(SUMValue);
                    }
                    catch
                    {

                    }

                    // The item amount is added to the cell's parsed value, so several items for
                    // the same host and project add up in one cell. A result of 0 is shown as an
                    // empty cell.
                    DValue += SValue;

                    if (DValue == 0)
                    {
                        drGetValue[ProjectSysNO] = string.Empty;
                    }
                    else
                    {
                        drGetValue[ProjectSysNO] = Receipt_And_PrintManager.GetMoney(DValue);
                    }
                }
            }

            // Columns 0 and 1 are HostName and HostSysNO and the last column is SUMValue, so
            // indexes 2 to Count-2 are exactly the project columns. With three projects, for
            // example, Count is 6 and i runs 2, 3, 4; each starts at 0 in dicValue.
            Dictionary<int, double> dicValue = new Dictionary<int, double>();

            for (int i = 2; i < dtFrame.Columns.Count - 1; i++)
            {
                dicValue[i] = 0;
            }

            // Each host's row total is the sum of its parsed project cells, and each cell also
            // adds to its column total. A row total of 0 leaves SUMValue empty.
            foreach (DataRow drDetail in dtFrame.Rows)
            {
                double THostTotal = 0;

                for (int i = 2; i < dtFrame.Columns.Count - 1; i++)
                {
                    double TTemp = 0;

                    try
                    {
                        TTemp = double.Parse(drDetail[i].ToString().Trim());
                    }
                    catch
                    {

                    }

                    THostTotal += TTemp;

                    if (dicValue.ContainsKey(i))
                    {
                        dicValue[i] += TTemp;
                    }
                    else
                    {
                        dicValue[i] = 0;
                    }
                }

                if (THostTotal == 0)
                {
                }
                else
                {
                    drDetail["SUMValue"] = Receipt_And_PrintManager.GetMoney(THostTotal);
                }
            }

            // The 总计 row is built from the column totals and added after the per-row pass, so it
            // is not counted in itself. Zero totals stay as empty cells, and the grand total is
            // the sum of the column totals.
            DataRow drTotal = dtFrame.NewRow();
            drTotal["HostName"] = "总计";
            double TSUM = 0;
            for (int i = 2; i < dtFrame.Columns.Count - 1; i++)
            {
                TSUM += dicValue[i];

                if (dicValue[i] == 0)
                {
                }
                else
                {
                    drTotal[i] = Receipt_And_PrintManager.GetMoney(dicValue[i]);
                }
            }
            if (TSUM == 0)
            {
            }
            else
            {
                drTotal[dtFrame.Columns.Count - 1] = Receipt_And_PrintManager.GetMoney(TSUM);
            }

            dtFrame.Rows.Add(drTotal);

            // Project columns are renamed from SysNO to project name only now, because the steps
            // above look columns up by SysNO. Column names must be unique, so two projects with
            // the same name make this rename throw. The fixed columns then get their display
            // names, and HostSysNO is dropped.
            for (int i = 2; i < dtFrame.Columns.Count - 1; i++)
            {
                dtFrame.Columns[i].ColumnName = dtFrame.Columns[i].Caption;
            }

            dtFrame.Columns["HostName"].ColumnName = "统计对象";

            dtFrame.Columns["SUMValue"].ColumnName = "总计";

            dtFrame.Columns.Remove("HostSysNO");

            return dtFrame;
        }

        /// <summary>
        /// The column layout is HostName, HostSysNO, one string column per project named by its
        /// SysNO with the project name as Caption, and then SUMValue. GetReport's index loops
        /// depend on this order.
        /// </summary>
        private static DataTable GetBasicFrame(Hashtable htParams)
        {
            DataTable dt = new DataTable();

            // Projects are fetched with an empty parameter table, and their order sets the order
            // of the project columns.
            DataTable dtProject = FinancialProjectManager.GetProjectList(new System.Collections.Hashtable());

            dt.Columns.Add("HostName", typeof(string));
            dt.Columns.Add("HostSysNO", typeof(string));

            foreach (DataRow dr in dtProject.Rows)
            {
                string ProjectName = dr["Name"].ToString().Trim();
                string ProjectSysNO = dr["SysNO"].ToString().Trim();
                // ProjectSysNO, when given, lists the fee items to report.
                if (htParams.ContainsKey("ProjectSysNO") && !((ICollection<string>)htParams["ProjectSysNO"]).Contains(ProjectSysNO)) continue;

                dt.Columns.Add(ProjectSysNO, typeof(string));
                dt.Columns[ProjectSysNO].Caption = ProjectName;
            }

            dt.Columns.Add("SUMValue", typeof(string));

            return dt;
        }

        private static DataTable GetFrame(Hashtable htParams)
        {
            DataTable dtFrame = GetBasicFrame(htParams);

            DataTable dtHost;

            // HostType is required: if the key is missing, ToString on the null value throws.
            string HostType = htParams["HostType"].ToString().Trim();

            if (HostType == "Class")
            {
                dtHost = GetClassInfo(htParams);
            }
            else
            {
                dtHost = GetStudentInfo(htParams);
            }

            foreach (DataRow dr in dtHost.Rows)
            {
                // New rows start with every project cell and SUMValue unset (DBNull). GetReport's
                // parsing treats these as 0.
                DataRow drNew = dtFrame.NewRow();
                drNew["HostName"] = dr["HostName"].ToString().Trim();
                drNew["HostSysNO"] = dr["HostSysNO"].ToString().Trim();
                dtFrame.Rows.Add(drNew);
            }

            return dtFrame;
        }

        private static DataTable GetReceiptDetail(Hashtable htParams)
        {
            List<FinancialReceipt_bs> l_Receipt = FinancialReceiptManager_bs.Get_List();

            List<FinancialReceipt_bs> l_OutputReceipt = new List<FinancialReceipt_bs>();

            string HostType = htParams["HostType"].ToString().Trim();

            // Each receipt is matched to a student through student_id, and a receipt with no
            // matching student is skipped. ClassSysNO applies for both host types, but
            // StudentSysNO applies only when grouping by student.
            foreach (FinancialReceipt_bs r in l_Receipt)
            {
                List<StudentInfo> l_Student = DALDEFEN.ClientBiz.Total.StudentList.Where(s => s.id == r.student_id).ToList();

                if (l_Student.Count == 0)
                {
                    continue;
                }

                if (htParams.ContainsKey("ClassSysNO"))
                {
                    if (l_Student[0].basic.class_id.ToString()
                                    != htParams["ClassSysNO"].ToString().Trim())
                    {
                        continue;
                    }
                }

                if (HostType == "Student")
                {
                    if (htParams.ContainsKey("StudentSysNO"))
                    {
                        if (l_Student[0].id.ToString()
                                        != htParams["StudentSysNO"].ToString().Trim())
                        {
                            continue;
                        }
                    }
                }

                // StartTime and EndTime, when given, bound the receipt's time, both inclusive.
                if (htParams.ContainsKey("StartTime") && (r.updated_at < CommonOperation.GetTimeStamp(DateTime.Parse(htParams["StartTime"].ToString()))
                    || r.updated_at > CommonOperation.GetTimeStamp(DateTime.Parse(htParams["EndTime"].ToString()))))
                {
                    // Reached when updated_at falls outside the window. A StartTime given without
                    // EndTime throws in the condition above, because ToString on the missing value
                    // fails.
                    continue;
                }

                l_OutputReceipt.Add(r);
            }

            DataTable dt = new DataTable();

            dt.Columns.Add("HostSysNO", typeof(string));
            dt.Columns.Add("HostName", typeof(string));
            dt.Columns.Add("ProjectSysNO", typeof(string));
            dt.Columns.Add("SUMValue", typeof(string));

            foreach (FinancialReceipt_bs r in l_OutputReceipt)
            {
                // The student is looked up again for each kept receipt so the host key and name
                // can be taken from it.
                List<StudentInfo> l_Student = DALDEFEN.ClientBiz.Total.StudentList.Where(s => s.id == r.student_id).ToList();

                if (l_Student.Count == 0)
                {
                    continue;
                }

                string HostSysNO = string.Empty;
                string HostName = string.Empty;

                // The host is the student's class when HostType is Class and the student
                // otherwise. These keys must match the HostSysNO values that GetClassInfo or
                // GetStudentInfo put in the grid.
                if (HostType == "Class")
                {
                    HostSysNO = l_Student[0].basic.class_id.ToString();
                    HostName = l_Student[0].basic.class_name;
                }
                else
                {
                    HostSysNO = l_Student[0].id.ToString();
                    HostName = l_Student[0].basic.name;
                }

                // One row is written per receipt item, so a receipt that covers several projects
                // spreads across several grid columns. Amounts stay as text for GetReport to
                // parse.
                foreach (FinancialReceiptItem_bs item in r.items)
                {
                    DataRow drNew = dt.NewRow();
                    drNew["HostSysNO"] = HostSysNO;
                    drNew["HostName"] = HostName;
                    drNew["ProjectSysNO"] = item.project_id;
                    drNew["SUMValue"] = item.sum_value;

                    dt.Rows.Add(drNew);
                }
            }

            return dt;
        }

        /// <summary>
        /// Rows hold class_id and name, limited to one class when ClassSysNO is given.
        /// </summary>
        private static DataTable GetClassInfo(Hashtable htParams)
        {
            List<ClassInfo_ID> l_Class = DALDEFEN.ClientBiz.Total.ClassList;

            List<ClassInfo_ID> l_OutputClass = new List<ClassInfo_ID>();

            foreach (ClassInfo_ID c in l_Class)
            {
                if (htParams.ContainsKey("ClassSysNO"))
                {
                    if (c.class_id.ToString()
                                    != htParams["ClassSysNO"].ToString().Trim())
                    {
                        continue;
                    }
                }

                l_OutputClass.Add(c);
            }

            DataTable dt = new DataTable();

            dt.Columns.Add("HostSysNO", typeof(string));
            dt.Columns.Add("HostName", typeof(string));

            foreach (ClassInfo_ID c in l_OutputClass)
            {
                dt.Rows.Add(new object[] { 
                    c.class_id,c.name
                });
            }

            return dt;
        }

        /// <summary>
        /// A student is kept only if it matches both StudentSysNO and ClassSysNO, where each is
        /// given.
        /// </summary>
        private static DataTable GetStudentInfo(Hashtable htParams)
        {
            List<StudentInfo> l_Student = new List<StudentInfo>();

            foreach (StudentInfo s in DALDEFEN.ClientBiz.Total.StudentList)
            {
                if (htParams.ContainsKey("StudentSysNO"))
                {
                    if (s.id.ToString()
                                    != htParams["StudentSysNO"].ToString().Trim())
                    {
                        continue;
                    }
                }
                if (htParams.ContainsKey("ClassSysNO"))
                {
                    if (s.basic.class_id.ToString()
                                    != htParams["ClassSysNO"].ToString().Trim())
                    {
                        continue;
                    }
                }

                l_Student.Add(s);
            }

            DataTable dt = new DataTable();

            dt.Columns.Add("HostSysNO", typeof(string));
            dt.Columns.Add("HostName", typeof(string));

            foreach (StudentInfo s in l_Student)
            {
                dt.Rows.Add(new object[] { 
                    s.id,s.basic.name
                });
            }

            return dt;
        }

        #endregion

    }
}
