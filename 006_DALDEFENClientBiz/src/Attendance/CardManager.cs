/*
 * Builds one table of card holders for lookups from the in-memory lists in Total, with no network
 * calls. GetUserInfo reads the UserType entry of the parameter hashtable and picks the parent
 * builder, the staff builder, or both. Both builders create the same thirteen string columns,
 * which lets the combined case copy staff rows into the parent table. Optional hashtable keys act
 * as filters: each key that is present must match. Text filters are trimmed substring matches, so
 * an empty value matches every row.
 */
using Interface.Persistence;
using Newtonsoft.Json;
using DALDEFEN.ClientBiz.HttpR;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VELLENO.Common;

namespace DALDEFEN.ClientBiz.Attendance
{
    public class CardManager
    {
        /// <summary>
        /// UserType is required: a missing key gives null from the Hashtable indexer and the
        /// ToString call then throws. "2" returns parents only, "3" staff only, and any other
        /// value, such as "1" or "", returns parents followed by staff.
        /// </summary>
        public static DataTable GetUserInfo(Hashtable htParams)
        {
            DataTable dt;
            string UserType = htParams["UserType"].ToString().Trim();
            if (UserType == "2")
            {
                dt = GetUserInfo_Parent(htParams);
            }
            else if (UserType == "3")
            {
                dt = GetUserInfo_Employee(htParams);
            }
            else
            {
                dt = GetUserInfo_Parent(htParams);
                DataTable dt2 = GetUserInfo_Employee(htParams);
                foreach (DataRow dr in dt2.Rows)
                {
                    // ImportRow copies the staff row into the parent table, which works because
                    // both builders declare the same column names.
                    dt.ImportRow(dr);
                }
            }
            return dt;

        }

        /// <summary>
        /// Staff rows come from Total.EmployeeList. An employee with no card record is skipped, so
        /// staff without a card never appear, even when no filters are given.
        /// </summary>
        static DataTable GetUserInfo_Employee(Hashtable htParams)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("SysNO", typeof(string));
            dt.Columns.Add("UserType", typeof(string));
            dt.Columns.Add("CardNumber", typeof(string));
            dt.Columns.Add("DisplayName", typeof(string));
            dt.Columns.Add("Sex", typeof(string));
            dt.Columns.Add("MobilePhone", typeof(string));
            dt.Columns.Add("IDType", typeof(string));
            dt.Columns.Add("Company", typeof(string));
            dt.Columns.Add("Memo", typeof(string));
            dt.Columns.Add("StudentName", typeof(string));
            dt.Columns.Add("StudentID", typeof(string));
            dt.Columns.Add("ClassName", typeof(string));
            dt.Columns.Add("ClassSysNO", typeof(string));

            List<EmployeeInfo_bs> RecordList = new List<EmployeeInfo_bs>();
            foreach (EmployeeInfo_bs e in Total.EmployeeList)
            {
                if (e.card == null) { continue; }
                // CardNumber, Name and MobilePhone each reject the employee when the trimmed
                // parameter is not a substring of the field; for example, CardNumber "12" keeps
                // card "0012345".
                if (htParams.ContainsKey("CardNumber"))
                {
                    if (e.card.card.Contains(htParams["CardNumber"].ToString().Trim()) == false)
                    { continue; }
                }
                if (htParams.ContainsKey("Name"))
                {
                    if (e.basic.name.Contains(htParams["Name"].ToString().Trim()) == false)
                    { continue; }
                }
                if (htParams.ContainsKey("MobilePhone"))
                {
                    if (e.basic.phone.Contains(htParams["MobilePhone"].ToString().Trim()) == false)
                    { continue; }
                }

                RecordList.Add(e);
            }

            
            foreach (EmployeeInfo_bs e in RecordList)
            {
                DataRow dtRow = dt.NewRow();
                dtRow["SysNO"] = e.id;
                // Staff rows are tagged "3", the staff value of UserType.
                dtRow["UserType"] = "3";
                dtRow["CardNumber"] = e.card.card;
                dtRow["DisplayName"] = e.basic.name;
                // A gender of 1 gives the first label; every other value gives the second.
                dtRow["Sex"] = (e.basic.gender == 1) ? "男" : "女";
                dtRow["MobilePhone"] = e.basic.phone;
                // The workgroup fills both IDType and ClassName, while the student and class id
                // columns stay empty for staff.
                dtRow["IDType"] = e.basic.workgroup;
                dtRow["Company"] = AppConst.KindergardenName;
                dtRow["Memo"] = string.Empty;
                dtRow["StudentName"] = string.Empty;
                dtRow["StudentID"] = string.Empty;
                dtRow["ClassName"] = e.basic.workgroup;
                dtRow["ClassSysNO"] = string.Empty;

                dt.Rows.Add(dtRow);
            }

            return dt;
        }

        /// <summary>
        /// Parent rows come from Total.RelationshipList, one row per parent–child link, so a parent
        /// with two children yields two rows.
        /// </summary>
        static DataTable GetUserInfo_Parent(Hashtable htParams)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("SysNO", typeof(string));
            dt.Columns.Add("UserType", typeof(string));
            dt.Columns.Add("CardNumber", typeof(string));
            dt.Columns.Add("DisplayName", typeof(string));
            dt.Columns.Add("Sex", typeof(string));
            dt.Columns.Add("MobilePhone", typeof(string));
            dt.Columns.Add("IDType", typeof(string));
            dt.Columns.Add("Company", typeof(string));
            dt.Columns.Add("Memo", typeof(string));
            dt.Columns.Add("StudentName", typeof(string));
            dt.Columns.Add("StudentID", typeof(string));
            dt.Columns.Add("ClassName", typeof(string));
            dt.Columns.Add("ClassSysNO", typeof(string));

            List<Relationship> RecordList1 = new List<Relationship>();
            List<Relationship> RecordList2 = new List<Relationship>();
            List<Relationship> RecordList3 = new List<Relationship>();

            foreach (Relationship r in Total.RelationshipList)
            {
                #region 查询条件过滤
                if (htParams.ContainsKey("CardNumber"))
                {
                    if (r.card.Contains(htParams["CardNumber"].ToString().Trim()) == false)
                    { continue; }
                }
                if (htParams.ContainsKey("Name"))
                {
                    if (r.parent.name.Contains(htParams["Name"].ToString().Trim()) == false)
                    { continue; }
                }
                if (htParams.ContainsKey("MobilePhone"))
                {
                    if (r.parent.phone.Contains(htParams["MobilePhone"].ToString().Trim()) == false)
                    { continue; }
                }
                // GroupSysNO is compared exactly against the child's class id as text, unlike the
                // substring filters.
                if (htParams.ContainsKey("GroupSysNO"))
                {
                    if (r.child.class_id.ToString() != htParams["GroupSysNO"].ToString().Trim())
                    { continue; }
                }
                if (htParams.ContainsKey("StudentID"))
                {
                    bool hasID = false;
                    // The student record is found by child id and only the first match is used.
                    // When StudentID is given, a link whose child has no student record or no ext
                    // block is dropped.
                    List<StudentInfo> student = Total.StudentList.Where(s => s.basic.child_id == r.child.child_id).ToList();
                    if (student.Count > 0)
                    {
                        if (student[0].ext != null)
                        {
                            if (student[0].ext.student_id.Contains(htParams["StudentID"].ToString().Trim()))
                            {
                                hasID = true;
                            }
                        }
                    }
                    if (!hasID) { continue; }
                }
                if (htParams.ContainsKey("StudentName"))
                {
                    if (r.child.name.Contains(htParams["StudentName"].ToString().Trim()) == false)
                    { continue; }
                }
                if (htParams.ContainsKey("HasCard"))
                {
                    // 0 无卡，1 有卡
                    if (htParams["HasCard"].ToString().Trim() == "1")
                    {
                        // Any HasCard value other than "1" counts as no card and keeps only links
                        // whose card IsFakeCard reports as fake.
                        if (r.card.IsFakeCard())
                        { continue; }
                    }
                    else
                    {
                        if (!r.card.IsFakeCard())
                        { continue; }
                    }
                }
                #endregion


                // Links are split so that real cards are listed before fake ones, and each group
                // keeps its source order; for example, links [A fake, B real, C fake] come out as
                // B, A, C.
                if (r.card.IsFakeCard())
                {
                    RecordList3.Add(r);
                }
                else
                {
                    RecordList2.Add(r);
                }
            }

            foreach (Relationship r in RecordList2)
            {
                RecordList1.Add(r);
            }

            foreach (Relationship r in RecordList3)
            {
                RecordList1.Add(r);
            }
            foreach (Relationship r in RecordList1)
            {
                // The student id is looked up again for each row; a missing record or ext block
                // leaves the column empty.
                string studentID = string.Empty;
                List<StudentInfo> student = Total.StudentList.Where(s => s.basic.child_id == r.child.child_id).ToList();
                if (student.Count == 0 || student[0].ext == null)
                {
                    studentID = string.Empty;
                }
                else
                {
                    studentID = student[0].ext.student_id;
                }

                DataRow dtRow = dt.NewRow();
                dtRow["SysNO"] = r.id;
                dtRow["UserType"] = "2";
                // A fake card number is never shown; the row gets an empty CardNumber instead.
                dtRow["CardNumber"] = r.card.IsFakeCard() ? string.Empty : r.card;
                dtRow["DisplayName"] = r.parent.name;
                dtRow["Sex"] = (r.parent.gender == 1) ? "男" : "女";
                dtRow["MobilePhone"] = r.parent.phone;
                dtRow["IDType"] = r.relationship;
                dtRow["Company"] = r.parent.company;
                dtRow["Memo"] = string.Empty;
                dtRow["StudentName"] = r.child.name;
                dtRow["StudentID"] = studentID;
                dtRow["ClassName"] = r.child.class_name;
                dtRow["ClassSysNO"] = r.child.class_id;

                dt.Rows.Add(dtRow);
            }
            return dt;
        }
    }
}
