/*
 * Checks rows read from an Excel sheet before they are passed on as a DataSet, with separate
 * checks for students with up to four relatives, for employees, and for student–parent pairs. Each
 * Import method loads the sheet through ExcelOP2.GetExcelData and then makes two passes. The first
 * pass records every phone and card number with its Excel row. The second checks each row against
 * those records, against the lists held in Total, against server lookups and, for students,
 * against the photo folder beside the file. The returned DataSet always has the problem table (id,
 * row, problem) first. Once the sheet loads, two clones of its schema follow: one gets passing
 * rows with cells converted to codes, the other gets the untouched copy of each failing row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using VELLENO.Common;
using System.IO;
using DALDEFEN.ClientBiz.ExcelR;
using DALDEFEN.ClientBiz.SystemSetting;
using Interface.Persistence;

namespace DALDEFEN.ClientBiz.Files.ExcelImport
{
    /// <summary>
    /// All members are static. The three import methods share no state between calls apart from the
    /// static string fields, so each call builds its own tables and duplicate lists from scratch.
    /// </summary>
    public class DataImportCheck
    {
        /// <summary>
        /// Prefix used for problems about the sheet as a whole. Those problem rows carry id 1 and
        /// row 0 rather than an Excel-row prefix such as "第5行:".
        /// </summary>
        private static string ErrorExcel = "Excel数据格式错误";
        private static string ErrorDB = "服务器访问错误";
        /// <summary>
        /// 学生
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public static DataSet ImportStudent(string FileName, VELLENO.Common.CommonForm.ucCommonProgress bar)
        {
            // The problem table always sits at index 0. The two sheet-shaped tables at indexes 1
            // and 2 are added only after the sheet loads with the right column count, so a DataSet
            // returned early holds a single table.
            DataSet ds = new DataSet();
            string problem = string.Empty;
            // All three problem columns are strings, so the int id and row values added below are
            // stored as text. For a data row, the row column holds a prefix like "第4行:" rather
            // than a bare number.
            System.Data.DataTable dt_ExceptionBase = new System.Data.DataTable();
            dt_ExceptionBase.Columns.Add("id", typeof(string));
            dt_ExceptionBase.Columns.Add("row", typeof(string));
            dt_ExceptionBase.Columns.Add("problem", typeof(string));
            ds.Tables.Add(dt_ExceptionBase);
            try
            {
                System.Data.DataTable dt = ExcelOP2.GetExcelData(FileName);
                if (dt == null)
                {
                    problem = ErrorExcel + ":未找到数据或格式错误";
                    dt_ExceptionBase.Rows.Add(new object[] { 1, 0, problem });
                    return ds;
                }
                // ClassSysNO becomes column 31 and later receives the class id matched by name. It
                // is added before the count check, so the sheet itself must supply exactly 31
                // columns: name, class, student ID, boarding type, sex, birthday and address, then
                // four relative groups of six columns each.
                dt.Columns.Add("ClassSysNO", typeof(string));
                if (dt.Columns.Count != 32)
                {
                    problem = ErrorExcel + "列数不正确";
                    dt_ExceptionBase.Rows.Add(new object[] { 1, 0, problem });
                    return ds;
                }
                // Clone copies the schema only. Rows that pass every check are imported after
                // conversion into dt_Exception, which is table 1. Rows with any problem go into
                // dt_Right, which is table 2, in the text the sheet held.
                System.Data.DataTable dt_Exception = dt.Clone();
                System.Data.DataTable dt_Right = dt.Clone();
                ds.Tables.Add(dt_Exception);
                ds.Tables.Add(dt_Right);
                
                int rowCount = 0;
                int id = 1;
                // Both lists are filled for the whole sheet before any row is checked. So when two
                // rows share a number, both rows report the duplicate and each names the other's
                // Excel row.
                List<CheckRow_Excel> listMobilePhone = new List<CheckRow_Excel>();
                List<CheckRow_Excel> listCardNumber = new List<CheckRow_Excel>();
                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    // Relative groups start at columns 7, 13, 19 and 25. Each is six wide: name,
                    // sex, relative type, card, phone and ID number. Only card (offset 3) and
                    // phone (offset 4) are collected here, whether or not the group's name is
                    // filled.
                    for (int i = 7; i < 31; i += 6)
                    {
                        string CardNumber = dr[i + 3].ToString().Trim();
                        string MobilePhone = dr[i + 4].ToString().Trim();
                        if (CardNumber.Length > 0)
                        {
                            CheckRow_Excel cell = new CheckRow_Excel();
                            // The Excel row is the table index plus 2 because the header occupies
                            // row 1, so the first data row is recorded as "2". The column index is
                            // kept so the second pass can tell a cell apart from a real duplicate
                            // of itself.
                            cell.row_number = (rowCount + 2).ToString();
                            cell.column_number = (i + 3).ToString();
                            // Cards are padded to ten characters here, just as in the second pass,
                            // so "123" in one row and "0000000123" in another count as the same
                            // card.
                            cell.number = CardNumber.PadLeft(10, '0');
                            listCardNumber.Add(cell);
                        }
                        if (MobilePhone.Length > 0)
                        {
                            CheckRow_Excel cell = new CheckRow_Excel();
                            cell.row_number = (rowCount + 2).ToString();
                            cell.column_number = (i + 4).ToString();
                            cell.number = MobilePhone;
                            listMobilePhone.Add(cell);
                        }
                    }
                    rowCount++;
                }

                rowCount = 0;
                // Init receives the data-row count, and set_V is called once at the end of each
                // row's checks.
                bar.Init(dt.Rows.Count);
                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    #region
                    // Per-row problem buffer with the problem table's schema. Its rows are copied
                    // into dt_ExceptionBase only when the row fails, and its row count decides
                    // which result table receives the row.
                    System.Data.DataTable dt_Exception_temp = dt_ExceptionBase.Clone();

                    System.Data.DataTable dt_Right_temp = dt_Right.Clone();
                    // ImportRow takes this copy before the checks below overwrite cells such as
                    // boarding type, sex and birthday with codes. A failing row therefore reaches
                    // table 2 with the values as typed.
                    dt_Right_temp.ImportRow(dr);//先存储上行数据
                    List<string> listName = new List<string>();
                    #region  已经获取的值

                    string temp = "第";
                    // The post-increment leaves rowCount at index + 1 for the rest of the
                    // iteration, which is why the duplicate searches compare against rowCount + 1.
                    // For index 2, the prefix is "第4行:" and rowCount + 1 is 4, matching the
                    // row_number recorded for this row in the first pass.
                    string problem_prefix = temp + (rowCount++ + 2).ToString() + "行:";
                    string StudentName = dr[0].ToString().Trim();
                    string ClassName = dr[1].ToString().Trim();
                    string StudentID = dr[2].ToString().Trim();
                    string DayOrAll = dr[3].ToString().Trim();
                    string SexString = dr[4].ToString().Trim();
                    string BirthdayString = dr[5].ToString().Trim();
                    string Address = dr[6].ToString().Trim();

                    #endregion

                    #region

                    // Checks do not stop at the first failure: every failed check adds its own
                    // problem row. The id counter runs on across the whole sheet. A name made only
                    // of spaces is trimmed to empty and reported as missing.
                    if (StudentName == string.Empty)
                    {
                        problem = "姓名不能为空";
                        dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                    }
                    if (StudentName.Length > 20)
                    {
                        problem = "姓名不能多于20字";
                        dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                    }
                    if (ClassName == string.Empty)
                    {
                        problem = "班级不能为空";
                        dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                    }
                    else
                    {
                        // Class names must match Total.ClassList exactly. When several classes
                        // share the name, the first one's class_id is written into ClassSysNO.
                        List<ClassInfo_ID> listClass = Total.ClassList.Where(c => c.name == ClassName).ToList();
                        if (listClass.Count == 0)
                        {
                            problem = "未找到对应班级";
                            dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                        }
                        else
                        {
                            dr[31] = listClass[0].class_id;
                        }
                    }
                    if (StudentID == string.Empty)
                    {
                        problem = "学号不能为空";
                        dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                    }
                    else
                    {
                        if (StudentID.Length > 50)
                        {
                            problem = "学号不能多于50字";
                            dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                        }
                        // The student ID is compared only with students in Total.StudentList whose
                        // ext is set; entries with a null ext are passed over. Rows of this sheet
                        // are not compared with each other here.
                        if (Total.StudentList.Where(s => s.ext != null && s.ext.student_id == StudentID).Count() > 0)
                        {
                            problem = "学号重复";
                            dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                        }
                    }
                    // Four spellings are accepted. The full-boarding forms store "0" and the day
                    // forms store "1", overwriting the text in column 3. Anything else, including
                    // empty, is a problem and the cell is left as typed.
                    if (DayOrAll != "全托" && DayOrAll != "全" && DayOrAll != "日托" && DayOrAll != "日")
                    {
                        problem = "全/日托内容错误";
                        dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                    }
                    else
                    {
                        if (DayOrAll == "全托" || DayOrAll == "全")
                        {
                            dr[3] = "0";
                        }
                        else
                        {
                            dr[3] = "1";
                        }
                    }
                    // "男" is stored as "1" and "女" as "0". Any other value, empty included, is
                    // reported as a problem.
                    if (SexString != "男" && SexString != "女")
                    {
                        problem = "性别内容错误";
                        dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                    }
                    else
                    {
                        if (SexString == "男")
                        {
                            dr[4] = "1";
                        }
                        else
                        {
                            dr[4] = "0";
                        }
                    }
                    // An empty birthday is not an error: today's date in yyyy-MM-dd form is stored
                    // instead. A non-empty value must survive AnalyseBirthday, which signals
                    // failure with an empty string.
                    if (BirthdayString != string.Empty)
                    {
                        BirthdayString = AnalyseBirthday(BirthdayString);
                        if (BirthdayString == string.Empty)
                        {
                            problem = "生日解析错误";
                            dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                        }
                        else
                        {
                            dr[5] = BirthdayString;
                        }
                    }
                    else
                    {
                        dr[5] = DateTime.Now.ToString("yyyy-MM-dd");
                    }
                    // The address is optional; only a length above 200 characters is rejected.
                    if (Address.Length > 200)
                    {
                        problem = "家庭住址不能多于200字";
                        dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                    }
                    // Same four groups as the first pass. A group is checked only when its name
                    // cell, with all spaces removed, is non-empty. An unnamed group is skipped
                    // even if other cells hold values, though its card and phone were still
                    // recorded in the first pass and can show up as duplicates for other rows.
                    for (int i = 7; i < 31; i += 6)
                    {
                        string RelationName = dr[i].ToString().Trim().Replace(" ", "");
                        string Sex_ = dr[i + 1].ToString().Trim();
                        string CardNumber = dr[i + 3].ToString().Trim();
                        string MobilePhone = dr[i + 4].ToString().Trim();
                        string IDnumber = dr[i + 5].ToString().Trim();
                        string relativetype = dr[i + 2].ToString().Trim();
                        if (RelationName.Length > 0)
                        {
                            if (MobilePhone.Length == 0)
                            {
                                problem = RelationName + "的手机号不能为空";
                                dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                            }
                            else
                            {
                                // A phone must pass CommonOperation.IsMobilePhoneNumber and
                                // contain no full-width characters per HasSBC before any duplicate
                                // search is made.
                                if (!CommonOperation.IsMobilePhoneNumber(MobilePhone) || HasSBC(MobilePhone))
                                {
                                    problem = RelationName + "的手机号非法";
                                    dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                                }
                                else
                                {
                                    // Only the entry at this same row and column is excluded, so
                                    // one number in two relative groups of the same row is
                                    // reported, listing this row's own number.
                                    // RelativeManager.CheckPhoneExist runs only when the number is
                                    // unique within the sheet.
                                    List<CheckRow_Excel> m_list = listMobilePhone.Where(n => n.number == MobilePhone && !(n.row_number == (rowCount + 1).ToString() && n.column_number == (i + 4).ToString())).ToList();
                                    if (m_list.Count > 0)
                                    {
                                        string m_string = string.Empty;
                                        foreach (CheckRow_Excel item in m_list)
                                        {
                                            m_string += "," + item.row_number;
                                        }
                                        // Each match was prefixed with a comma, so the first one
                                        // is dropped. For example, matches at rows 3 and 7 give
                                        // "3,7".
                                        m_string = m_string.Substring(1);
                                        problem = RelationName + "的手机号 " + MobilePhone + " 表内重复，重复行数：" + m_string;
                                        dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                                    }
                                    else if (RelativeManager.CheckPhoneExist(MobilePhone))
                                    {
                                        problem = RelationName + "的手机号 " + MobilePhone + " 已存在";
                                        dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                                    }
                                }
                            }
                            // The ID number is optional. When present it must be 15 or 18
                            // characters long; its content is not examined.
                            if (IDnumber.Length != 0 && IDnumber.Length != 15 && IDnumber.Length != 18)
                            {
                                problem = RelationName + "的身份证号位数不正确";
                                dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                            }
                            if (CardNumber.Length == 0)
                            {
                                problem = RelationName + "的卡号不能为空";
                                dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                            }
                            else
                            {
                                // PadLeft never shortens a string, so the length test below fails
                                // only for cards longer than ten characters, for example an
                                // 11-digit entry.
                                CardNumber = CardNumber.PadLeft(10, '0');
                                if (CardNumber.Length != 10)
                                {
                                    problem = "请填入" + RelationName + "的正确的10位卡号";
                                    dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                                }
                                else
                                {
                                    List<CheckRow_Excel> c_list = listCardNumber.Where(n => n.number == CardNumber && !(n.row_number == (rowCount + 1).ToString() && n.column_number == (i + 3).ToString())).ToList();
                                    if (c_list.Count > 0)
                                    {
                                        string m_string = string.Empty;
                                        foreach (CheckRow_Excel item in c_list)
                                        {
                                            m_string += "," + item.row_number;
                                        }
                                        m_string = m_string.Substring(1);
                                        problem = RelationName + "的卡号 " + CardNumber + " 表内重复，重复行数：" + m_string;
                                        dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                                    }
                                    else
                                    {
                                        // A non-empty string from RelativeManager.CheckCardExist
                                        // is used as the problem text, appended directly after the
                                        // card number. An empty string means no problem.
                                        string message = RelativeManager.CheckCardExist(CardNumber);
                                        if (message.Length > 0)
                                        {
                                            problem = RelationName + "的卡号 " + CardNumber + message;
                                            dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                                        }
                                    }
                                }
                            }
                            // The padded card is written back whether or not it passed, so passing
                            // rows carry the ten-character form. An empty card stays empty.
                            dr[i + 3] = CardNumber;
                            // The relative-type text becomes one of the allowed photo file names
                            // for this student. It is added for every named group, even when the
                            // type cell is empty.
                            listName.Add(relativetype);
                            if (RelationName != string.Empty)
                            {
                                // Any relative sex other than "男" is stored as "0" without a
                                // problem row, unlike the student's own sex, which must be one of
                                // two values.
                                if (Sex_ == "男")
                                {
                                    dr[i + 1] = "1";
                                }
                                else
                                {
                                    dr[i + 1] = "0";
                                }
                            }
                        }
                    }
                    listName.Add("学生");
                    // Photos are looked up under 照片\学生\<class>\<student name without spaces>
                    // beside the Excel file. If relative types "X" and "Y" are filled, files named
                    // X, Y or 学生 are accepted, and any other base name flags this row.
                    if (CheckPhoto_NotExist("学生\\" + dr[1].ToString().Trim() + "\\" + dr[0].ToString().Trim().Replace(" ", ""), FileName, listName))
                    {
                        problem = "发现命名错误的照片";
                        dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                    }
                    #endregion
                    #region
                    // Converted values reach table 1 only through this ImportRow. For a failing
                    // row the conversions made to dr are discarded, because table 2 receives the
                    // copy taken before the checks.
                    if (dt_Exception_temp.Rows.Count == 0)
                    {
                        dt_Exception.ImportRow(dr);
                    }
                    else
                    {
                        foreach (System.Data.DataRow t in dt_Exception_temp.Rows)
                        {
                            dt_ExceptionBase.ImportRow(t);
                        }
                        dt_Right.ImportRow(dt_Right_temp.Rows[0]);
                    }
                    #endregion
                    #endregion
                    // set_V sits inside the try, so an exception on any row also stops these calls
                    // short of the count given to Init.
                    bar.set_V();
                }
            }
            catch(Exception ee)
            {
                // Any exception ends the whole import. Its message is added as one more problem
                // with id 1 and row 0, and the DataSet is returned holding whatever rows were
                // placed before the failure.
                problem = "异常:" + ee.Message;
                dt_ExceptionBase.Rows.Add(new object[] { 1, 0, problem });
            }
            return ds;
        }

        /// <summary>
        /// Hands the DataSet and the file name to the GetExcel method of a new excelStudent.
        /// Nothing here checks which tables the DataSet holds.
        /// </summary>
        public static void GetExcel_Student(DataSet ds, string FileName)
        {
            excelStudent m = new excelStudent();
            m.GetExcel(ds, FileName);
        }

        /// <summary>
        /// 出现命名不正确的图片返回true
        /// </summary>
        /// <param name="GroupName"></param>
        /// <param name="DirName"></param>
        /// <param name="nameList"></param>
        /// <returns></returns>
        private static bool CheckPhoto_NotExist(string GroupName, string DirName, List<string> nameList)
        {
            // Stays false when the folder does not exist or holds no files, so a student without a
            // photo folder passes this check.
            bool isNotFileName_Right = false;
            // DirName arrives as the Excel file path and is replaced by the photo folder beside
            // it. For example, D:\in\list.xls with group 学生\A\B becomes D:\in\照片\学生\A\B.
            DirName = Path.GetDirectoryName(DirName) + "\\照片\\" + GroupName;

            if (Directory.Exists(DirName))
            {
                string[] strs1 = Directory.GetFiles(DirName);
                foreach (string s in strs1)
                {
                    string filename = Path.GetFileNameWithoutExtension(s);
                    // Files named thumbs in any letter case, with any extension, are ignored.
                    if (filename.ToLower() == "thumbs")
                        continue;
                    // Base names are compared exactly and case-sensitively with the list, and the
                    // first file not found in it ends the scan with true.
                    if (!nameList.Contains(filename))
                    {
                        isNotFileName_Right = true;
                        break;
                    }
                }
            }
            return isNotFileName_Right;
        }

        /// <summary>
        ///  检查一个人的照片命名是否正确(_正确返回false)
        /// </summary>
        /// <param name="GroupName"></param>
        /// <param name="DirName"></param>
        /// <param name="PersonName"></param>
        /// <returns></returns>
        private static bool CheckPhoto(string GroupName, string DirName, string PersonName)
        {
            // Starts as true, so a missing folder, or no file whose base name equals PersonName,
            // yields true. Only when a match exists does the result come from
            // CheckFile.CheckIsPhotoFile.
            bool isNotFileName_Right = true;
            DirName = Path.GetDirectoryName(DirName) + "\\照片\\" + GroupName;

            if (Directory.Exists(DirName))
            {
                string[] strs1 = Directory.GetFiles(DirName);
                // Filtering is by exact base name, so B.jpg and B.png would both match, and only
                // strs1[0] is passed on.
                strs1 = strs1.Where(f => Path.GetFileNameWithoutExtension(f) == PersonName).ToArray();
                if (strs1.Length > 0)
                {
                    isNotFileName_Right = CheckFile.CheckIsPhotoFile(strs1[0]);
                }
            }
            return isNotFileName_Right;
        }

        /// <summary>
        /// 解析生日
        /// </summary>
        /// <param name="BirthdayString"></param>
        /// <returns>Sting.Empty 解析失败</returns>
        private static string AnalyseBirthday(string BirthdayString)
        {
            string analyseRe = string.Empty;
            // Full-width minus, slash and backslash all become "-", so "2015/3/7" and "2015\3\7"
            // both reach the parser as "2015-3-7".
            BirthdayString = BirthdayString.Replace("－", "-").Replace("/", "-").Replace("\\", "-");
            try
            {
                // Convert.ToDateTime parses with the current culture. Any date it accepts is
                // rewritten as yyyy-MM-dd, so "2015-3-7" returns "2015-03-07".
                return analyseRe = Convert.ToDateTime(BirthdayString).ToString("yyyy-MM-dd");
            }
            catch
            {
                // Fallback for compact eight-character input read as yyyyMMdd: "20150307" is split
                // into 2015, 03 and 07, then parsed as "2015-03-07". An impossible date such as
                // "20151345" still fails and yields empty.
                if (BirthdayString.Length == 8)
                {
                    string year = BirthdayString.Substring(0, 4);
                    string month = BirthdayString.Substring(4, 2);
                    string day = BirthdayString.Substring(6, 2);
                    try
                    {
                        string dayString = year + "-" + month + "-" + day;
                        return analyseRe = DateTime.Parse(dayString).ToString("yyyy-MM-dd");
                    }
                    catch
                    {
                        analyseRe = string.Empty;
                    }
                }
                else
                {
                    // Any other length after a failed parse yields empty, which the callers report
                    // as a birthday parse error.
                    analyseRe = string.Empty;
                }
            }
            return analyseRe;
        }

        /// <summary>
        /// 员工
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public static DataSet ImportEmployee(string FileName, VELLENO.Common.CommonForm.ucCommonProgress bar)
        {
            // Uses the same problem table layout as the student import. This method adds no
            // ClassSysNO column and makes no column-count check.
            DataSet ds = new DataSet();
            string problem = string.Empty;
            System.Data.DataTable dt_ExceptionBase = new System.Data.DataTable();
            dt_ExceptionBase.Columns.Add("id", typeof(string));
            dt_ExceptionBase.Columns.Add("row", typeof(string));
            dt_ExceptionBase.Columns.Add("problem", typeof(string));
            ds.Tables.Add(dt_ExceptionBase);
            try
            {
                // Columns read are 0 name, 1 card, 2 phone, 3 sex, 4 position and 5 address.
                // Without a column-count check, a sheet with fewer than six columns throws on
                // indexing and ends in the catch below.
                System.Data.DataTable dt = ExcelOP2.GetExcelData(FileName);
                if (dt == null)
                {
                    problem = ErrorExcel + ":未找到数据或格式错误";
                    dt_ExceptionBase.Rows.Add(new object[] { 1, 0, problem });
                    return ds;
                }
                System.Data.DataTable dt_Exception = dt.Clone();
                System.Data.DataTable dt_Right = dt.Clone();
                ds.Tables.Add(dt_Exception);
                ds.Tables.Add(dt_Right);
                #region 准备工作职位
                // Allowed positions are the name values from
                // DataEnumerationManager_bs.Get_List_EmployeeGroup, fetched once per import call.
                List<string> listWorkRole = new List<string>();
                List<DataEnumeration_bs> listWorkRoleDE = DataEnumerationManager_bs.Get_List_EmployeeGroup();
                foreach (DataEnumeration_bs item in listWorkRoleDE)
                {
                    listWorkRole.Add(item.name);
                }
                #endregion
                int rowCount = 0;
                int id = 1;
                List<CheckRow_Excel> listMobilePhone = new List<CheckRow_Excel>();
                List<CheckRow_Excel> listCardNumber = new List<CheckRow_Excel>();
                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    string CardNumber = dr[1].ToString().Trim();
                    string MobilePhone = dr[2].ToString().Trim();
                    if (CardNumber.Length > 0)
                    {
                        CheckRow_Excel cell = new CheckRow_Excel();
                        cell.row_number = (rowCount + 2).ToString();
                        // The column numbers are stored as "1" and "2" so the self-exclusion in
                        // the second pass compares equal strings.
                        cell.column_number = (1).ToString();
                        cell.number = CardNumber.PadLeft(10, '0');
                        listCardNumber.Add(cell);
                    }
                    if (MobilePhone.Length > 0)
                    {
                        CheckRow_Excel cell = new CheckRow_Excel();
                        cell.row_number = (rowCount + 2).ToString();
                        cell.column_number = (2).ToString();
                        cell.number = MobilePhone;
                        listMobilePhone.Add(cell);
                    }
                    rowCount++;
                }

                rowCount = 0;
                bar.Init(dt.Rows.Count);
                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    #region
                    System.Data.DataTable dt_Exception_temp = dt_ExceptionBase.Clone();

                    System.Data.DataTable dt_Right_temp = dt_Right.Clone();
                    // This copy is taken before sex is converted to a code, so failing rows keep
                    // the typed text.
                    dt_Right_temp.ImportRow(dr);//先存储下行数据



                    #region  已经获取的值
                    string temp = "第";
                    string problem_prefix = temp + (rowCount++ + 2).ToString() + "行:";
                    string StudentName = dr[0].ToString().Trim();
                    string CardNumber = dr[1].ToString().Trim();
                    string MobilePhone = dr[2].ToString().Trim();
                    string SexString = dr[3].ToString().Trim();
                    string positionString = dr[4].ToString().Trim();
                    string Address = dr[5].ToString().Trim();
                    #endregion

                    #region
                    if (StudentName == string.Empty)
                    {
                        problem = "姓名不能为空";
                        dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                    }
                    if (StudentName.Length > 20)
                    {
                        problem = "姓名不能多于20字";
                        dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                    }

                    // Unlike relatives in the student import, a phone is required on every
                    // employee row.
                    if (MobilePhone.Length == 0)
                    {
                        problem = "手机号不能为空";
                        dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                    }
                    else
                    {
                        if (!CommonOperation.IsMobilePhoneNumber(MobilePhone) || HasSBC(MobilePhone))
                        {
                            problem = "手机号非法";
                            dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                        }
                        else
                        {
                            // rowCount has already moved past this row, so rowCount + 1 equals the
                            // row_number recorded for it. Numbers unique within the sheet are then
                            // checked with EmployeeManager_bs.CheckPhoneExist, while the card
                            // check below uses RelativeManager.CheckCardExist.
                            List<CheckRow_Excel> m_list = listMobilePhone.Where(n => n.number == MobilePhone && !(n.row_number == (rowCount + 1).ToString() && n.column_number == (2).ToString())).ToList();
                            if (m_list.Count > 0)
                            {
                                string m_string = string.Empty;
                                foreach (CheckRow_Excel item in m_list)
                                {
                                    m_string += "," + item.row_number;
                                }
                                m_string = m_string.Substring(1);
                                problem = StudentName + "的手机号 " + MobilePhone + " 表内重复，重复行数：" + m_string;
                                dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                            }
                            else if (EmployeeManager_bs.CheckPhoneExist(MobilePhone))
                            {
                                problem = StudentName + "的手机号 " + MobilePhone + " 已存在";
                                dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                            }
                        }
                    }
                    // A card is optional for employees; an empty card skips every card check.
                    if (CardNumber.Length > 0)
                    {
                        // The padded value is used only for the checks here; dr[1] keeps the text
                        // from the sheet.
                        CardNumber = CardNumber.PadLeft(10, '0');
                        if (CardNumber.Length != 10)
                        {
                            problem = "请填入正确的10位卡号";
                            dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                        }
                        else
                        {
                            List<CheckRow_Excel> c_list = listCardNumber.Where(n => n.number == CardNumber && !(n.row_number == (rowCount + 1).ToString() && n.column_number == (1).ToString())).ToList();
                            if (c_list.Count > 0)
                            {
                                string m_string = string.Empty;
                                foreach (CheckRow_Excel item in c_list)
                                {
                                    m_string += "," + item.row_number;
                                }
                                m_string = m_string.Substring(1);
                                problem = StudentName + "的卡号 " + CardNumber + " 表内重复，重复行数：" + m_string;
                                dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                            }
                            else
                            {
                                string message = RelativeManager.CheckCardExist(CardNumber);
                                if (message.Length > 0)
                                {
                                    problem = StudentName + "的卡号 " + CardNumber + message;
                                    dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                                }
                            }
                        }
                    }

                    // Sex is not validated: "男" becomes "1" and anything else, empty included,
                    // becomes "0".
                    if (SexString == "男")
                    {
                        dr[3] = "1";
                    }
                    else
                    {
                        dr[3] = "0";
                    }
                    // The position must equal one of the loaded names exactly, after trimming.
                    if (!listWorkRole.Contains(positionString))
                    {
                        problem = "未找到对应部门";
                        dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                    }
                    if (Address.Length > 200)
                    {
                        problem = "家庭住址不能多于200字";
                        dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                    }

                    #region
                    // A passing row goes into table 1 and a failing row's unconverted copy into
                    // table 2, with its problems appended to dt_ExceptionBase.
                    if (dt_Exception_temp.Rows.Count == 0)
                    {
                        dt_Exception.ImportRow(dr);
                    }
                    else
                    {
                        foreach (System.Data.DataRow t in dt_Exception_temp.Rows)
                        {
                            dt_ExceptionBase.ImportRow(t);
                        }
                        dt_Right.ImportRow(dt_Right_temp.Rows[0]);
                    }
                    #endregion
                    #endregion
                    #endregion
                    bar.set_V();

                }
            }
            catch (Exception ee)
            {
                // As in the student import, any exception adds one problem with id 1 and row 0 and
                // ends the loop.
                problem = "异常:" + ee.Message;
                dt_ExceptionBase.Rows.Add(new object[] { 1, 0, problem });
            }
            return ds;
        }
        /// <summary>
        /// Hands the DataSet and the file name to the GetExcel method of a new excelEmployee.
        /// </summary>
        public static void GetExcel_Employee(DataSet ds, string FileName)
        {
            excelEmployee m = new excelEmployee();
            m.GetExcel(ds, FileName);
        }

        /// <summary>
        /// Parsing to long and back drops leading zeros, so "01234567890" comes out as 10 digits
        /// and returns false. Non-numeric or overflowing input returns false from the catch. Only
        /// lengths 11 and 8 are accepted.
        /// </summary>
        private static bool IsMobilePhoneNumber(string Number)
        {
            try
            {
                Number = long.Parse(Number.Trim()).ToString();
            }
            catch
            {
                return false;
            }
            if (Number.Length == 11)
            {
                return true;
            }
            else if (Number.Length == 8)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 是否存在全角
        /// </summary>
        /// <param name="input"></param>
        /// <returns>存在返回true</returns>
        private static bool HasSBC(string input)
        {
            // Returns true at the first character equal to 12288 or strictly between 65280 and
            // 65375, that is 65281 to 65374. An empty string returns false.
            char[] array = input.ToCharArray();
            for (int i = 0; i < array.Length; i++)
            {
                if (array[i] == 12288)
                {
                    return true;
                }
                if (array[i] > 65280 && array[i] < 65375) return true;
            }
            return false;
        }

        /// <summary>
        /// Set once when the class is first initialized and never refreshed. The import methods
        /// call DateTime.Now themselves when filling in a missing birthday.
        /// </summary>
        private static string Today = DateTime.Now.ToString("yyyy-MM-dd");


        /// <summary>
        /// 亲友
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public static DataSet ImportStudent2(string FileName, VELLENO.Common.CommonForm.ucCommonProgress bar)
        {
            // Same problem table at index 0 as the other imports.
            DataSet ds = new DataSet();
            string problem = string.Empty;
            System.Data.DataTable dt_ExceptionBase = new System.Data.DataTable();
            dt_ExceptionBase.Columns.Add("id", typeof(string));
            dt_ExceptionBase.Columns.Add("row", typeof(string));
            dt_ExceptionBase.Columns.Add("problem", typeof(string));
            ds.Tables.Add(dt_ExceptionBase);
            try
            {
                System.Data.DataTable dt = ExcelOP2.GetExcelData(FileName);
                if (dt == null)
                {
                    problem = ErrorExcel + ":未找到数据或格式错误";
                    dt_ExceptionBase.Rows.Add(new object[] { 1, 0, problem });
                    return ds;
                }
                // After ClassSysNO is added the count must be 7, so the sheet supplies exactly six
                // columns: class, student name, birthday, parent name, phone and relationship. The
                // class id goes into index 6.
                dt.Columns.Add("ClassSysNO", typeof(string));
                if (dt.Columns.Count != 7)
                {
                    problem = ErrorExcel + "列数不正确";
                    dt_ExceptionBase.Rows.Add(new object[] { 1, 0, problem });
                    return ds;
                }
                System.Data.DataTable dt_Exception = dt.Clone();
                System.Data.DataTable dt_Right = dt.Clone();
                ds.Tables.Add(dt_Exception);
                ds.Tables.Add(dt_Right);
                int rowCount = 0;
                int id = 1;
                List<CheckRow_Excel> listMobilePhone = new List<CheckRow_Excel>();
                // Only phones are collected, each recorded with column "4" to match the
                // 4.ToString() used in the second pass.
                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    string MobilePhone = dr[4].ToString().Trim();
                    if (MobilePhone.Length > 0)
                    {
                        CheckRow_Excel cell = new CheckRow_Excel();
                        cell.row_number = (rowCount + 2).ToString();
                        cell.column_number = "4";
                        cell.number = MobilePhone;
                        listMobilePhone.Add(cell);
                    }
                    rowCount++;
                }
                rowCount = 0;
                bar.Init(dt.Rows.Count);
                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    #region
                    System.Data.DataTable dt_Exception_temp = dt_ExceptionBase.Clone();

                    System.Data.DataTable dt_Right_temp = dt_Right.Clone();
                    dt_Right_temp.ImportRow(dr);//先存储下行数据

                    #region  已经获取的值
                    string temp = "第";
                    // rowCount advances before the blank-row test, so skipped rows still count and
                    // later prefixes keep matching Excel rows.
                    string problem_prefix = temp + (rowCount++ + 2).ToString() + "行:";

                    string ClassName = dr[0].ToString().Trim();
                    string RelativeName = dr[1].ToString().Trim();
                    string BirthdayString = dr[2].ToString().Trim();
                    string ParentName = dr[3].ToString().Trim();
                    string MobilePhone = dr[4].ToString().Trim();
                    string RelationShipName = dr[5].ToString().Trim();
                    #endregion

                    #region
                    // A row whose six cells are all blank after trimming is skipped. It enters
                    // neither result table, adds no problem, and the continue also bypasses set_V
                    // for that row.
                    if (dr[0].ToString().Trim().Length == 0
                        && dr[1].ToString().Trim().Length == 0
                        && dr[2].ToString().Trim().Length == 0
                        && dr[3].ToString().Trim().Length == 0
                        && dr[4].ToString().Trim().Length == 0
                        && dr[5].ToString().Trim().Length == 0)
                    {
                        continue;
                    }
                    #region
                    // The student name in column 1 must be present and at most 20 characters. The
                    // relationship in column 5 must be non-empty but is not compared with any
                    // list.
                    if (RelativeName == string.Empty)
                    {
                        problem = "学生姓名不能为空";
                        dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                    }
                    if (RelativeName.Length > 20)
                    {
                        problem = "学生姓名不能多于20字";
                        dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                    }
                    if (RelationShipName.Length == 0)
                    {
                        problem = "关系不能为空";
                        dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                    }
                    if (ClassName == string.Empty)
                    {
                        problem = "班级不能为空";
                        dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                    }
                    else
                    {
                        // Same exact-name class lookup as the student import, writing the first
                        // match's class_id into column 6.
                        List<ClassInfo_ID> listClass = Total.ClassList.Where(c => c.name == ClassName).ToList();
                        if (listClass.Count == 0)
                        {
                            problem = "未找到对应班级";
                            dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                        }
                        else
                        {
                            dr[6] = listClass[0].class_id;
                        }
                    }

                    // Same birthday handling as the student import: empty means today, and a parse
                    // failure is reported.
                    if (BirthdayString != string.Empty)
                    {
                        BirthdayString = AnalyseBirthday(BirthdayString);
                        if (BirthdayString == string.Empty)
                        {
                            problem = "生日解析错误";
                            dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                        }
                        else
                        {
                            dr[2] = BirthdayString;
                        }
                    }
                    else
                    {
                        dr[2] = DateTime.Now.ToString("yyyy-MM-dd");
                    }
                    if (ParentName == string.Empty)
                    {
                        problem = "家长姓名不能为空";
                        dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                    }
                    if (ParentName.Length > 20)
                    {
                        problem = "家长姓名不能多于20字";
                        dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                    }
                    // Parent phone rules match those for relatives in ImportStudent: required,
                    // valid, no full-width characters, unique in the sheet, then
                    // RelativeManager.CheckPhoneExist. This layout has no card column.
                    if (MobilePhone.Length == 0)
                    {
                        problem = ParentName + "的手机号不能为空";
                        dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                    }
                    else
                    {
                        if (!CommonOperation.IsMobilePhoneNumber(MobilePhone) || HasSBC(MobilePhone))
                        {
                            problem = ParentName + "的手机号非法";
                            dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                        }
                        else
                        {
                            List<CheckRow_Excel> m_list = listMobilePhone.Where(n => n.number == MobilePhone && !(n.row_number == (rowCount + 1).ToString() && n.column_number == 4.ToString())).ToList();
                            if (m_list.Count > 0)
                            {
                                string m_string = string.Empty;
                                foreach (CheckRow_Excel item in m_list)
                                {
                                    m_string += "," + item.row_number;
                                }
                                m_string = m_string.Substring(1);
                                problem = ParentName + "的手机号 " + MobilePhone + " 表内重复，重复行数：" + m_string;
                                dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                            }
                            else if (RelativeManager.CheckPhoneExist(MobilePhone))
                            {
                                problem = ParentName + "的手机号 " + MobilePhone + " 已存在";
                                dt_Exception_temp.Rows.Add(new object[] { id++, problem_prefix, problem });
                            }
                        }
                    }
                    #endregion
                    #region
                    // Same routing as the other imports: a passing row goes converted into table
                    // 1, and a failing one goes as its original copy into table 2.
                    if (dt_Exception_temp.Rows.Count == 0)
                    {
                        dt_Exception.ImportRow(dr);
                    }
                    else
                    {
                        foreach (System.Data.DataRow t in dt_Exception_temp.Rows)
                        {
                            dt_ExceptionBase.ImportRow(t);
                        }
                        dt_Right.ImportRow(dt_Right_temp.Rows[0]);
                    }
                    #endregion
                    #endregion
                    #endregion
                    bar.set_V();
                }
            }
            catch (Exception ee)
            {
                // Any exception adds one problem with id 1 and row 0 and returns the partly filled
                // DataSet.
                problem = "异常:" + ee.Message;
                dt_ExceptionBase.Rows.Add(new object[] { 1, 0, problem });
            }
            return ds;
        }

        /// <summary>
        /// Hands the DataSet and the file name to the GetExcel method of a new excelStudent2.
        /// </summary>
        public static void GetExcel_Student2(DataSet ds, string FileName)
        {
            excelStudent2 m = new excelStudent2();
            m.GetExcel(ds, FileName);
        }
    }
}
