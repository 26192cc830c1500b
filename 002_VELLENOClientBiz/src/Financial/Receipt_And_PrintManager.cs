/*
 * Builds string-only DataTables for the finance screens from lists that the DALDEFEN financial
 * managers return, and converts receipts between the persistence model and those tables. Most
 * lookups fetch a whole list and then filter it in memory by id or text, so a miss gives an empty
 * table rather than an error. GetCurrentReceipt expects a one-row receipt table from GetReceipt or
 * GetNextReceipt, and then pulls in the items and student through GetItem and GetPerson. Money
 * text is normalised by the GetMoney overloads. Serial numbers join the current date to a random
 * base from GetSNBase, and InsertReceipt stores the serial number and the base as separate fields.
 */
using VELLENO.Interfaces.Persistence;
using System;
using System.Data;
using System.Collections;
using Interface.Persistence;
using VELLENO.Common;
using System.Collections.Generic;
using System.Linq;

namespace VELLENO.ClientBiz.Financial
{
    /// <summary>
    /// Every member is static and the class has no fields, so each call fetches fresh lists from
    /// the managers and sees the data as it is at that moment.
    /// </summary>
    public class Receipt_And_PrintManager
    {
        /// <summary>
        /// Returns the projects whose short name or name contains ShortName, followed by the groups
        /// that match the same way, all in one six-column table; DataType is "P" for project rows
        /// and "G" for group rows so the caller can tell them apart.
        /// </summary>
        public static DataTable GetShortNameInfo(string ShortName)
        {
            List<FinancialProjectGroup_bs> glist = DALDEFEN.ClientBiz.Financial.FinancialProjectGroupManager_bs.Get_List();
            List<FinancialProjectGroup_bs> groupList = new List<FinancialProjectGroup_bs>();
            List<FinancialProject_bs> plist = DALDEFEN.ClientBiz.Financial.FinancialProjectManager_bs.Get_List();
            List<FinancialProject_bs> projectList = new List<FinancialProject_bs>();
            foreach (FinancialProject_bs p in plist)
            {
                // string.Contains is case-sensitive and an empty ShortName matches every name, so
                // passing "" lists all projects and all groups.
                if ((!p.short_name.Contains(ShortName)) && (!p.name.Contains(ShortName)))
                    continue;
                projectList.Add(p);
            }

            foreach (FinancialProjectGroup_bs g in glist)
            {
                if ((!g.short_name.Contains(ShortName)) && (!g.name.Contains(ShortName)))
                    continue;
                groupList.Add(g);
            }

            DataTable dt = new DataTable();
            dt.Columns.Add("SysNO", typeof(string));
            dt.Columns.Add("ShortName", typeof(string));
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Value", typeof(string));
            dt.Columns.Add("Memo", typeof(string));
            dt.Columns.Add("DataType", typeof(string));

            foreach (FinancialProject_bs p in projectList)
            {
                DataRow dr = dt.NewRow();
                dr["SysNO"] = p.id;
                dr["ShortName"] = p.short_name;
                dr["Name"] = p.name;
                // The project total passes through GetMoney_Token, so for example a total of
                // "3.456" is shown as "￥ 3.46".
                dr["Value"] = GetMoney_Token(p.total);
                dr["Memo"] = p.memo;
                dr["DataType"] = "P";
                dt.Rows.Add(dr);
            }

            foreach (FinancialProjectGroup_bs g in groupList)
            {
                DataRow dr = dt.NewRow();
                dr["SysNO"] = g.id;
                dr["ShortName"] = g.short_name;
                dr["Name"] = g.name;
                // Groups have no amount of their own, so Value holds a backslash placeholder and
                // Memo holds fixed text instead of a price.
                dr["Value"] = @"\";
                dr["Memo"] = "分组";
                dr["DataType"] = "G";
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// Expands one group into its project rows, using the same column layout and "P" DataType
        /// as GetShortNameInfo.
        /// </summary>
        public static DataTable GetProjectByGroup(string GroupSysNO)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("SysNO", typeof(string));
            dt.Columns.Add("ShortName", typeof(string));
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Value", typeof(string));
            dt.Columns.Add("Memo", typeof(string));
            dt.Columns.Add("DataType", typeof(string));

            List<FinancialProjectGroup_bs> glist = DALDEFEN.ClientBiz.Financial.FinancialProjectGroupManager_bs.Get_List();
            // The id is matched as a string, so GroupSysNO must equal id.ToString() exactly; for
            // example "07" does not match id 7.
            glist = glist.Where(g => g.id.ToString() == GroupSysNO).ToList();
            if (glist.Count > 0)
            {
                foreach (FinancialProjectGroup_Item_bs i in glist[0].projects)
                {
                    // The project list is fetched again for each group item, rows follow the order
                    // of the group's projects, and an item whose project is not found is skipped
                    // without a row.
                    List<FinancialProject_bs> plist = DALDEFEN.ClientBiz.Financial.FinancialProjectManager_bs.Get_List();
                    plist = plist.Where(p => p.id == i.project_id).ToList();
                    if (plist.Count > 0)
                    {
                        DataRow dr = dt.NewRow();
                        dr["SysNO"] = plist[0].id;
                        dr["ShortName"] = plist[0].short_name;
                        dr["Name"] = plist[0].name;
                        dr["Value"] = GetMoney_Token(plist[0].total);
                        dr["Memo"] = plist[0].memo;
                        dr["DataType"] = "P";
                        dt.Rows.Add(dr);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// 根据输入决定输出问题
        /// </summary>
        public static string GetMoney(string Value)
        {
            // The currency sign is removed and the text trimmed before parsing, so a value that
            // has already been formatted can be fed back in; a null Value throws here because this
            // runs before the try.
            Value = Value.Replace(@"￥", string.Empty).Trim();
            try
            {
                double pValue = Double.Parse(Value);
                Value = GetMoney(pValue);
            }
            catch
            {
                // Any text that does not parse, such as "abc" or "", becomes "0.00" instead of
                // throwing.
                Value = @"0.00";
            }
            return Value;
        }
        /// <summary>
        /// 根据输入决定输出问题
        /// </summary>
        public static string GetMoney(double Value)
        {
            // AwayFromZero rounds an exact midpoint upward in size, so 1.125 gives "1.13" rather
            // than the banker's "1.12", and the "0.00" format always writes two decimals, so 7
            // gives "7.00".
            return Math.Round(Value, 2, MidpointRounding.AwayFromZero).ToString(@"0.00");
        }
        /// <summary>
        /// 根据输入决定输出问题
        /// </summary>
        public static string GetMoney_Token(string Value)
        {
            Value = GetMoney(Value);
            // Because GetMoney strips the sign first, "7" and "￥ 7" both come back as "￥ 7.00"
            // with a single space after the sign.
            return @"￥ " + Value;
        }

        public static int GetSNBase()
        {
            // The seed is the current millisecond (0–999), and Next(1, 10000) returns a value from
            // 1 to 9999, so the base always fits the four-digit padding in GetSerialNumber.
            Random r = new Random(DateTime.Now.Millisecond);
            return r.Next(1, 10000);
        }

        public static string GetSerialNumber(int SNBase)
        {
            // Builds yyyyMMdd, an underscore, then the base padded to four digits; a base of 42
            // gives the day's date followed by "_0042".
            string Number = DateTime.Now.ToString("yyyyMMdd") + "_" + SNBase.ToString().PadLeft(4, '0');
            return Number;
        }

        public static string GetSerialNumber()
        {
            // This overload does not return the base it drew, so a caller that has to store
            // sn_base should call GetSNBase and GetSerialNumber(int) itself and keep both values.
            int base_int = GetSNBase();
            string serialNumber = GetSerialNumber(base_int);
            return serialNumber;
        }

        /// <summary>
        /// Maps the interface receipt and its items onto the _bs storage types and hands the result
        /// to the receipt manager in one Insert call.
        /// </summary>
        public static void InsertReceipt(VELLENO.Interfaces.Persistence.FinancialReceipt receipt)
        {
            FinancialReceipt_bs receipt_bs = new FinancialReceipt_bs();
            // updated_at is the only timestamp set, and GetReceipt, GetNextReceipt and
            // GetReceiptList later read it back as the creation time and filter on it.
            receipt_bs.updated_at = CommonOperation.GetTimeStamp();
            receipt_bs.creator = AppConst.LoginUserName;
            // long.Parse throws on empty or non-numeric text, so PayType and the student SysNO
            // must be numeric strings before a receipt is inserted.
            receipt_bs.payment_type = long.Parse(receipt.PayType);
            receipt_bs.serial_number = receipt.SerialNumber;
            receipt_bs.sn_base = receipt.SNBase;
            receipt_bs.student_id = long.Parse(receipt.Person.Student.SysNO);
            // The id field is listed in IgnoreList on the receipt and on each item, because the
            // new records have no id assigned yet.
            receipt_bs.IgnoreList.Add("id");

            receipt_bs.items = new List<FinancialReceiptItem_bs>();
            foreach (VELLENO.Interfaces.Persistence.FinancialReceiptItem i in receipt.ItemList)
            {
                FinancialReceiptItem_bs item_bs = new FinancialReceiptItem_bs();
                item_bs.count = long.Parse(i.Count);
                item_bs.reason = i.Reason;
                // The sum is stored as bare number text without the currency sign, and
                // GetReceiptList later parses it with double.Parse, so it has to stay numeric.
                item_bs.sum_value = i.SUMValue.Replace(@"￥", string.Empty).Trim();
                item_bs.project_id = long.Parse(i.Project.SysNO);
                item_bs.IgnoreList.Add("id");
                receipt_bs.items.Add(item_bs);
            }
            DALDEFEN.ClientBiz.Financial.FinancialReceiptManager_bs.Insert(receipt_bs);
        }

        /// <summary>
        /// Returns zero or one row, matching ReceiptSysNO against id.ToString() exactly.
        /// </summary>
        public static DataTable GetReceipt(string ReceiptSysNO)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("SysNO", typeof(string));
            dt.Columns.Add("SerialNumber", typeof(string));
            dt.Columns.Add("PayType", typeof(string));
            dt.Columns.Add("SNBase", typeof(string));
            dt.Columns.Add("Creator", typeof(string));
            dt.Columns.Add("CreateTime", typeof(string));

            List<FinancialReceipt_bs> rList = DALDEFEN.ClientBiz.Financial.FinancialReceiptManager_bs.Get_List();
            rList = rList.Where(r => r.id.ToString() == ReceiptSysNO).ToList();
            if (rList.Count > 0)
            {
                DataRow dr = dt.NewRow();
                dr["SysNO"] = rList[0].id;
                dr["SerialNumber"] = rList[0].serial_number;
                dr["PayType"] = rList[0].payment_type;
                dr["SNBase"] = rList[0].sn_base;
                dr["Creator"] = rList[0].creator;
                dr["CreateTime"] = CommonOperation.GetDateTimeFromTimeStamp(rList[0].updated_at);
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// Finds the receipt next to PrevReceiptSysNO. With ids 3, 5 and 9 and a previous id of
        /// "5", Orient "L" gives 3 and any other value gives 9; from "9" going right the table is
        /// empty.
        /// </summary>
        public static DataTable GetNextReceipt(string PrevReceiptSysNO, string Orient)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("SysNO", typeof(string));
            dt.Columns.Add("SerialNumber", typeof(string));
            dt.Columns.Add("PayType", typeof(string));
            dt.Columns.Add("SNBase", typeof(string));
            dt.Columns.Add("Creator", typeof(string));
            dt.Columns.Add("CreateTime", typeof(string));

            List<FinancialReceipt_bs> rList = DALDEFEN.ClientBiz.Financial.FinancialReceiptManager_bs.Get_List();
            // An empty PrevReceiptSysNO skips this filter, so the result is the receipt with the
            // highest id for "L" and the lowest id for any other Orient.
            if (PrevReceiptSysNO != string.Empty)
            {
                if (Orient == "L")
                    rList = rList.Where(r => r.id < long.Parse(PrevReceiptSysNO)).ToList();
                else
                    rList = rList.Where(r => r.id > long.Parse(PrevReceiptSysNO)).ToList();
            }
            if (Orient == "L")
            {
                // Sorts descending by id for "L" so that element 0 is the nearest lower id; the
                // other branch sorts ascending so that element 0 is the nearest higher id.
                rList.Sort(delegate(FinancialReceipt_bs a, FinancialReceipt_bs b)
                {
                    if (a.id < b.id) return 1;
                    else if (a.id > b.id) return -1;
                    else return 0;
                });
            }
            else
            {
                rList.Sort(delegate(FinancialReceipt_bs a, FinancialReceipt_bs b)
                {
                    if (a.id > b.id) return 1;
                    else if (a.id < b.id) return -1;
                    else return 0;
                });
            }

            if (rList.Count > 0)
            {
                DataRow dr = dt.NewRow();
                dr["SysNO"] = rList[0].id;
                dr["SerialNumber"] = rList[0].serial_number;
                dr["PayType"] = rList[0].payment_type;
                dr["SNBase"] = rList[0].sn_base;
                dr["Creator"] = rList[0].creator;
                dr["CreateTime"] = CommonOperation.GetDateTimeFromTimeStamp(rList[0].updated_at);
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// dtReceipt must have at least one row, because Rows[0] is read without a check; only the
        /// first row is used.
        /// </summary>
        public static VELLENO.Interfaces.Persistence.FinancialReceipt GetCurrentReceipt(DataTable dtReceipt)
        {
            VELLENO.Interfaces.Persistence.FinancialReceipt receipt = new VELLENO.Interfaces.Persistence.FinancialReceipt();
            receipt.SysNO = dtReceipt.Rows[0]["SysNO"].ToString().Trim();
            receipt.SerialNumber = dtReceipt.Rows[0]["SerialNumber"].ToString().Trim();
            receipt.PayType = dtReceipt.Rows[0]["PayType"].ToString().Trim();
            // A PayType of "1" gets the cash label and any other value, including an empty one,
            // gets the card label.
            receipt.PayTypeName = (receipt.PayType == "1") ? @"现金" : @"刷卡";
            receipt.CreateTime = dtReceipt.Rows[0]["CreateTime"].ToString().Trim();
            receipt.Creator = dtReceipt.Rows[0]["Creator"].ToString().Trim();

            // Items are looked up again by the receipt id instead of being read from dtReceipt,
            // which only carries header columns.
            DataTable dtItems = GetItem(receipt.SysNO);
            foreach (DataRow dr in dtItems.Rows)
            {
                VELLENO.Interfaces.Persistence.FinancialReceiptItem i = new VELLENO.Interfaces.Persistence.FinancialReceiptItem();
                i.Project.SysNO = dr["ProjectSysNO"].ToString().Trim();
                i.Project.Name = dr["Name"].ToString().Trim();
                i.Project.Value = dr["Value"].ToString().Trim();
                i.Count = dr["Count"].ToString().Trim();
                i.SUMValue = dr["SUMValue"].ToString().Trim();
                i.Reason = dr["Reason"].ToString().Trim();
                receipt.ItemList.Add(i);
            }

            // GetPerson returns an empty table when the receipt or its student is not found, and
            // then Rows[0] below throws.
            DataTable dtPerson = GetPerson(receipt.SysNO);
            receipt.Person.Student.Name = dtPerson.Rows[0]["StudentName"].ToString().Trim();
            receipt.Person.Student.SysNO = dtPerson.Rows[0]["StudentSysNO"].ToString().Trim();
            receipt.Person.Student.ClassName = dtPerson.Rows[0]["ClassName"].ToString().Trim();
            receipt.Person.Student.ClassSysNO = dtPerson.Rows[0]["ClassSysNO"].ToString().Trim();
            receipt.Person.Student.StudentID = dtPerson.Rows[0]["StudentID"].ToString().Trim();
            receipt.Person.GradeName = dtPerson.Rows[0]["GradeName"].ToString().Trim();
            receipt.Person.GradeSysNO = dtPerson.Rows[0]["GradeSysNO"].ToString().Trim();

            return receipt;
        }

        /// <summary>
        /// Lists a receipt's items and joins each one to its project for the name and the unit
        /// value.
        /// </summary>
        private static DataTable GetItem(string ReceiptSysNO)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ProjectSysNO", typeof(string));
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Value", typeof(string));
            dt.Columns.Add("Count", typeof(string));
            dt.Columns.Add("SUMValue", typeof(string));
            dt.Columns.Add("Reason", typeof(string));

            List<FinancialReceipt_bs> rList = DALDEFEN.ClientBiz.Financial.FinancialReceiptManager_bs.Get_List();
            List<FinancialProject_bs> pList = DALDEFEN.ClientBiz.Financial.FinancialProjectManager_bs.Get_List();

            rList = rList.Where(r => r.id.ToString() == ReceiptSysNO).ToList();
            if (rList.Count > 0)
            {
                foreach (FinancialReceiptItem_bs i in rList[0].items)
                {
                    // Unlike GetProjectByGroup, an item whose project is missing still produces a
                    // row, with an empty Name and Value.
                    List<FinancialProject_bs> tList = pList.Where(t => t.id == i.project_id).ToList();

                    DataRow dr = dt.NewRow();
                    dr["ProjectSysNO"] = i.project_id;
                    dr["Name"] = (tList.Count > 0) ? tList[0].name : string.Empty;
                    // Value here is the raw project total, not formatted with GetMoney_Token.
                    dr["Value"] = (tList.Count > 0) ? tList[0].total : string.Empty;
                    dr["Count"] = i.count;
                    dr["SUMValue"] = i.sum_value;
                    dr["Reason"] = i.reason;
                    dt.Rows.Add(dr);
                }
            }
            return dt;
        }

        /// <summary>
        /// Resolves the receipt's student_id in DALDEFEN.ClientBiz.Total.StudentList and returns at
        /// most one row.
        /// </summary>
        private static DataTable GetPerson(string ReceiptSysNO)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("StudentSysNO", typeof(string));
            dt.Columns.Add("StudentName", typeof(string));
            dt.Columns.Add("GradeSysNO", typeof(string));
            dt.Columns.Add("GradeName", typeof(string));
            dt.Columns.Add("ClassSysNO", typeof(string));
            dt.Columns.Add("ClassName", typeof(string));
            dt.Columns.Add("StudentID", typeof(string));

            List<FinancialReceipt_bs> rList = DALDEFEN.ClientBiz.Financial.FinancialReceiptManager_bs.Get_List();
            rList = rList.Where(r => r.id.ToString() == ReceiptSysNO).ToList();
            if (rList.Count > 0)
            {
                List<StudentInfo> sList = DALDEFEN.ClientBiz.Total.StudentList.Where(s => s.id == rList[0].student_id).ToList();
                if (sList.Count > 0)
                {
                    DataRow dr = dt.NewRow();
                    dr["StudentSysNO"] = sList[0].id;
                    dr["StudentName"] = sList[0].basic.name;
                    // Grade is not looked up: every row gets GradeSysNO "0" and an empty
                    // GradeName.
                    dr["GradeSysNO"] = @"0";
                    dr["GradeName"] = string.Empty;
                    dr["ClassSysNO"] = sList[0].basic.class_id;
                    dr["ClassName"] = sList[0].basic.class_name;
                    // A student without ext data gets an empty StudentID instead of causing a null
                    // dereference.
                    dr["StudentID"] = (sList[0].ext==null) ? string.Empty:sList[0].ext.student_id;
                    dt.Rows.Add(dr);
                }
            }
            return dt;
        }

        /// <summary>
        /// Requires StartTime and EndTime in htParams as date strings; StudentName, SerialNumber
        /// and PayType are optional filters, applied only when their key is present.
        /// </summary>
        public static DataTable GetReceiptList(Hashtable htParams)
        {
            List<FinancialReceipt_bs> rList = DALDEFEN.ClientBiz.Financial.FinancialReceiptManager_bs.Get_List();
            List<FinancialReceipt_bs> resultList = new List<FinancialReceipt_bs>();
            // A missing StartTime or EndTime key gives a null entry that throws on ToString, and
            // text DateTime.Parse cannot read also throws.
            long StartTime = CommonOperation.GetTimeStamp(DateTime.Parse(htParams["StartTime"].ToString()));
            long EndTime = CommonOperation.GetTimeStamp(DateTime.Parse(htParams["EndTime"].ToString()));
            foreach (FinancialReceipt_bs r in rList)
            {
                // When a StudentName filter is given, receipts whose student is not found in
                // StudentList are dropped; without the filter they are kept.
                if (htParams.ContainsKey("StudentName"))
                {
                    List<StudentInfo> sList = DALDEFEN.ClientBiz.Total.StudentList.Where(s => s.id == r.student_id).ToList();
                    if (sList.Count > 0)
                    {
                        if (!sList[0].basic.name.Contains(htParams["StudentName"].ToString().Trim()))
                            continue;
                    }
                    else
                        continue;
                }

                if ((htParams.ContainsKey("SerialNumber")) && (!r.serial_number.Contains(htParams["SerialNumber"].ToString().Trim())))
                    continue;

                if (htParams.ContainsKey("PayType"))
                {
                    // Compared as text against the stored number, so the filter must be written
                    // like "1", with no padding or decimals.
                    if (r.payment_type.ToString() != htParams["PayType"].ToString().Trim())
                        continue;
                }

                // Both ends are inclusive: a receipt stamped exactly at StartTime or at EndTime is
                // kept.
                if ((r.updated_at < StartTime) || (r.updated_at > EndTime))
                    continue;

                resultList.Add(r);
            }

            DataTable dt = new DataTable();
            dt.Columns.Add("SysNO", typeof(string));
            dt.Columns.Add("SerialNumber", typeof(string));
            dt.Columns.Add("PayTypeName", typeof(string));
            dt.Columns.Add("ClassName", typeof(string));
            dt.Columns.Add("StudentName", typeof(string));
            dt.Columns.Add("StudentID", typeof(string));
            dt.Columns.Add("Creator", typeof(string));
            dt.Columns.Add("CreateTime", typeof(string));
            dt.Columns.Add("TotalSUMValue", typeof(string));

            foreach (FinancialReceipt_bs r in resultList)
            {
                List<StudentInfo> sList = DALDEFEN.ClientBiz.Total.StudentList.Where(s => s.id == r.student_id).ToList();

                DataRow dr = dt.NewRow();
                dr["SysNO"] = r.id;
                dr["SerialNumber"] = r.serial_number;
                // The PayTypeName column receives the raw payment_type number, not the label that
                // GetCurrentReceipt derives.
                dr["PayTypeName"] = r.payment_type;
                dr["Creator"] = r.creator;
                dr["CreateTime"] = CommonOperation.GetDateTimeFromTimeStamp(r.updated_at);
                // When the student is not found, ClassName, StudentName and StudentID stay DBNull
                // in the row.
                if (sList.Count > 0)
                {
                    dr["ClassName"] = sList[0].basic.class_name;
                    dr["StudentName"] = sList[0].basic.name;
                    dr["StudentID"] = (sList[0].ext == null) ? string.Empty : sList[0].ext.student_id;
                }

                // Adds up the item sums; items "10.5" and "4.25" give 14.75, written as "14.75" by
                // the F format, and a non-numeric sum_value makes double.Parse throw.
                double dValue = 0;
                foreach (FinancialReceiptItem_bs i in r.items)
                {
                    double tValue = double.Parse(i.sum_value);
                    dValue += tValue;
                }
                dr["TotalSUMValue"] = string.Format("{0:F}", dValue);

                dt.Rows.Add(dr);
            }

            return dt;
        }

        /// <summary>
        /// Looks a student up directly by id string rather than through a receipt, and returns an
        /// empty table when there is no match.
        /// </summary>
        public static DataTable GetPersonByStudent(string StudentSysNO)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("StudentSysNO", typeof(string));
            dt.Columns.Add("StudentName", typeof(string));
            dt.Columns.Add("GradeSysNO", typeof(string));
            dt.Columns.Add("GradeName", typeof(string));
            dt.Columns.Add("ClassSysNO", typeof(string));
            dt.Columns.Add("ClassName", typeof(string));
            dt.Columns.Add("StudentID", typeof(string));

            // Gives the same student row shape as GetPerson. The grade is fixed in the same way.
            List<StudentInfo> sList = DALDEFEN.ClientBiz.Total.StudentList.Where(s => s.id.ToString() == StudentSysNO).ToList();
            if (sList.Count > 0)
            {
                DataRow dr = dt.NewRow();
                dr["StudentSysNO"] = sList[0].id;
                dr["StudentName"] = sList[0].basic.name;
                dr["GradeSysNO"] = @"0";
                dr["GradeName"] = string.Empty;
                dr["ClassSysNO"] = sList[0].basic.class_id;
                dr["ClassName"] = sList[0].basic.class_name;
                dr["StudentID"] = (sList[0].ext == null) ? string.Empty : sList[0].ext.student_id;
                dt.Rows.Add(dr);
            }
            return dt;
        }
    }
}
