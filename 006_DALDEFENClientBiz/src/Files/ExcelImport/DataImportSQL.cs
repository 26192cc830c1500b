/*
 * Imports students with their relatives, or employees, from the rows of a DataTable read from an
 * Excel sheet, and creates each record on the server through RelativeManager, StudentManager_bs
 * and EmployeeManager_bs. Each import method walks the rows, drives the progress bar it is given
 * and catches errors per student or employee, so one bad row does not stop the rest. It returns
 * the collected messages as one "name:message" line each, or an empty string when nothing failed.
 * Photos are found in a folder beside the Excel file by GetPhotoURL and uploaded first, and
 * relatives are always inserted before the student that links to them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VELLENO.Common;
using Interface.Persistence;
using VELLENO.Common.CommonForm;
using System.Windows.Forms;
using System.IO;
using DALDEFEN.ClientBiz.HttpR;

namespace DALDEFEN.ClientBiz.Files.ExcelImport
{
    public class DataImportSQL
    {
        public static DataTable GetEmployeeGroupList()
        {
            string sql = "SELECT EnumName FROM BaseInfo.dbo.EmployeeGroupEnum WITH(NOLOCK)";
            return null;
        }

        /// <summary>
        /// Expected layout: column 0 student name, 1 class name, 2 student number, 3 student type,
        /// 4 gender, 5 birthday, 6 address, 7 to 30 four relative blocks, and 31 class id. Gender,
        /// type and class id must parse as long, or the row fails with the parse error's message.
        /// </summary>
        public static string InsertStudent(DataTable dtStudentList,string ExcelPath,ucCommonProgress  bar)
        {
            string ErrorMsg = string.Empty;
            // The bar is sized to the row count and advanced once per row, whether the row
            // succeeded or failed.
            bar.Init(dtStudentList.Rows.Count);
            foreach (DataRow dr in dtStudentList.Rows)
            {
                // Spaces inside the name are removed as well, so "Li Ming" becomes "LiMing"; this
                // value labels the row's error line.
                string tmpRelStuName = dr[0].ToString().Trim().Replace(" ", "");
                try
                {
                    #region 关系人
                    List<Relationship> relist = new List<Relationship>();
                    // i takes the values 7, 13, 19 and 25, giving four blocks of six columns
                    // (name, gender, relationship, card, phone, social id), the last ending at
                    // column 30.
                    for (int i = 7; i < 31; i += 6)
                    {
                        string relativeName = dr[i].ToString().Trim().Replace(" ", ""); ;
                        string relativeGender = dr[i + 1].ToString().Trim();
                        string relativeRelationship = dr[i + 2].ToString().Trim();
                        string relativeCard = dr[i + 3].ToString().Trim();
                        string relativePhone = dr[i + 4].ToString().Trim();
                        string relativeSocialID = dr[i + 5].ToString().Trim();
                        // A block with an empty name is skipped, so a student gets between zero
                        // and four relatives.
                        if (relativeName.Length > 0)
                        {
                            RelativeInfo Rel = new RelativeInfo();

                            Rel.basic = new Relative_Basic();
                            Rel.basic.company = string.Empty;
                            Rel.basic.phone = relativePhone;
                            Rel.basic.gender = long.Parse(relativeGender);
                            Rel.basic.name = relativeName;
                            Rel.basic.school_id = URLManager.SchoolID;
                            // Every relative gets this fixed birthday, because the layout has no
                            // birthday column for relatives.
                            Rel.basic.birthday = "1984-09-03";
                            Rel.basic.member_status = 0;
                            Rel.basic.status = 1;
                            Rel.basic.video_member_status = 0;
                            Rel.basic.created_at = CommonOperation.GetTimeStamp();
                            // Relative photos share the student's folder, and the file is picked
                            // by the relationship text, so two relatives with the same
                            // relationship value get the same photo.
                            string RelativePhotoDir = "学生\\" + dr[1].ToString().Trim() + "\\" + dr[0].ToString().Trim().Replace(" ", "");
                            Rel.basic.portrait = GetPhotoURL(RelativePhotoDir, ExcelPath, relativeRelationship);
                            Rel.basic.timestamp = CommonOperation.GetTimeStamp();

                            Rel.ext = new Relative_Ext();
                            Rel.ext.display_name = relativeName;
                            Rel.ext.nationality = string.Empty;
                            Rel.ext.fixed_line = string.Empty;
                            Rel.ext.memo = string.Empty;
                            Rel.ext.social_id = relativeSocialID;
                            
                            Rel.relationship = relativeRelationship;
                            Rel.card = relativeCard;

                            // The server-side id fields are not filled in here; their names are
                            // added to IgnoreList before the insert.
                            Rel.IgnoreList.Add("id");
                            Rel.basic.IgnoreList.Add("parent_id");
                            Rel.basic.IgnoreList.Add("id");
                            //关系人信息插入
                            RelativeInfo newRel = RelativeManager.InsertRelativeInfo(Rel);

                            // The relative already exists on the server at this point; if a later
                            // step in this row throws, this method does not remove it.
                            Relationship stuRel = new Relationship();
                            stuRel.card = relativeCard;
                            stuRel.relationship = relativeRelationship;
                            // The student links to the relative object returned by the insert, not
                            // to the one built above.
                            stuRel.parent = newRel.basic;
                            relist.Add(stuRel);
                        }
                    }
                    #endregion

                    #region 学生
                    StudentInfo stu = new StudentInfo();
                    stu.basic = new Student_Basic();
                    stu.basic.created_at = CommonOperation.GetTimeStamp();
                    stu.basic.status = 1;
                    stu.basic.name = dr[0].ToString().Trim().Replace(" ", "");
                    stu.basic.nick = stu.basic.name;
                    stu.basic.gender = long.Parse(dr[4].ToString().Trim());
                    stu.basic.class_id = long.Parse(dr[31].ToString().Trim());
                    stu.basic.class_name = dr[1].ToString().Trim();
                    stu.basic.birthday = dr[5].ToString().Trim();
                    stu.basic.address = dr[6].ToString().Trim();
                    stu.basic.timestamp = CommonOperation.GetTimeStamp();
                    stu.basic.school_id = URLManager.SchoolID;

                    // The student's photo sits in the same folder, in a file whose name without
                    // extension is "学生".
                    string StudentPhotoDir = "学生\\" + stu.basic.class_name + "\\" + stu.basic.name;
                    stu.basic.portrait = GetPhotoURL(StudentPhotoDir, ExcelPath, "学生");

                    stu.ext = new Student_Ext();
                    stu.ext.display_name = stu.basic.name;
                    stu.ext.student_id = dr[2].ToString().Trim();
                    stu.ext.former_name = string.Empty;
                    stu.ext.social_id = string.Empty;
                    stu.ext.residence_place = string.Empty;
                    stu.ext.residence_type = string.Empty;
                    stu.ext.nationality = string.Empty;
                    stu.ext.original_place = string.Empty;
                    stu.ext.ethnos = string.Empty;
                    stu.ext.student_type = long.Parse(dr[3].ToString().Trim());
                    // The entry date is the day of the import, formatted with
                    // AppConst.DatePattern, not a value from the sheet.
                    stu.ext.in_date = DateTime.Now.ToString(AppConst.DatePattern);
                    stu.ext.interest = string.Empty;
                    stu.ext.bed_number = string.Empty;
                    stu.ext.memo = string.Empty;
                    stu.ext.medical_history = string.Empty;

                    stu.relationshipList = relist;
                    stu.IgnoreList.Add("id");
                    stu.basic.IgnoreList.Add("child_id");
                    StudentManager_bs.InsertStudentInfo(stu);
                    #endregion

                }
                catch(Exception ee)
                {
                    LogManager.WriteLog(ee);
                    // Errors are collected rather than rethrown, so the import goes on with the
                    // next row.
                    ErrorMsg = ErrorMsg + tmpRelStuName + ":" + ee.Message + Environment.NewLine;
                }
                bar.set_V();
            }
            return ErrorMsg;
        }

        /// <summary>
        /// Layout with one relative per row: column 0 class name, 1 student name, 2 birthday, 3
        /// relative name, 4 phone, 5 relationship, 6 class id. Gender is fixed at 1 for both
        /// people, no photos are looked up, and each row creates exactly one relative and one
        /// student.
        /// </summary>
        public static string InsertStudent2(DataTable dtStudentList, string ExcelPath, ucCommonProgress bar)
        {
            string ErrorMsg = string.Empty;
            bar.Init(dtStudentList.Rows.Count);            
            foreach (DataRow dr in dtStudentList.Rows)
            {
                string tmpRelStuName = dr[0].ToString().Trim().Replace(" ", "");
                try
                {
                    #region 关系人

                    // Unlike InsertStudent there is no empty-name check, so a row with a blank
                    // relative name still creates a relative record.
                    string relativeName = dr[3].ToString().Trim().Replace(" ", ""); 
                    string relativeRelationship = dr[5].ToString().Trim();
                    string relativePhone = dr[4].ToString().Trim();
                    RelativeInfo Rel = new RelativeInfo();

                    Rel.basic = new Relative_Basic();
                    Rel.basic.company = string.Empty;
                    Rel.basic.phone = relativePhone;
                    Rel.basic.gender = 1;
                    Rel.basic.name = relativeName;
                    Rel.basic.school_id = URLManager.SchoolID;
                    Rel.basic.birthday = "1984-09-03";
                    Rel.basic.member_status = 0;
                    Rel.basic.status = 1;
                    Rel.basic.video_member_status = 0;
                    Rel.basic.created_at = CommonOperation.GetTimeStamp();
                    Rel.basic.portrait = string.Empty;
                    Rel.basic.timestamp = CommonOperation.GetTimeStamp();

                    Rel.ext = new Relative_Ext();
                    Rel.ext.display_name = relativeName;
                    Rel.ext.nationality = string.Empty;
                    Rel.ext.fixed_line = string.Empty;
                    Rel.ext.memo = string.Empty;
                    Rel.ext.social_id = string.Empty;
                    
                    Rel.relationship = relativeRelationship;
                    Rel.card = string.Empty;

                    Rel.IgnoreList.Add("id");
                    Rel.basic.IgnoreList.Add("parent_id");
                    Rel.basic.IgnoreList.Add("id");
                    //关系人信息插入
                    RelativeInfo newRel = RelativeManager.InsertRelativeInfo(Rel);

                    #endregion

                    #region 学生
                    StudentInfo stu = new StudentInfo();
                    stu.basic = new Student_Basic();
                    stu.basic.created_at = CommonOperation.GetTimeStamp();
                    stu.basic.status = 1;
                    stu.basic.name = dr[1].ToString().Trim().Replace(" ", "");
                    stu.basic.nick = stu.basic.name;
                    stu.basic.gender = 1;
                    // The class id is the only value parsed here; a non-numeric column 6 fails the
                    // row after its relative has already been created.
                    stu.basic.class_id = long.Parse(dr[6].ToString().Trim());
                    stu.basic.class_name = dr[0].ToString().Trim();
                    stu.basic.birthday = dr[2].ToString().Trim();
                    stu.basic.address = string.Empty;
                    stu.basic.timestamp = CommonOperation.GetTimeStamp();
                    stu.basic.school_id = URLManager.SchoolID;

                    stu.basic.portrait = string.Empty;

                    stu.ext = new Student_Ext();
                    stu.ext.display_name = stu.basic.name;
                    stu.ext.student_id = string.Empty;
                    stu.ext.former_name = string.Empty;
                    stu.ext.social_id = string.Empty;
                    stu.ext.residence_place = string.Empty;
                    stu.ext.residence_type = string.Empty;
                    stu.ext.nationality = string.Empty;
                    stu.ext.original_place = string.Empty;
                    stu.ext.ethnos = string.Empty;
                    stu.ext.student_type = 1;
                    stu.ext.in_date = DateTime.Now.ToString(AppConst.DatePattern);
                    stu.ext.interest = string.Empty;
                    stu.ext.bed_number = string.Empty;
                    stu.ext.memo = string.Empty;
                    stu.ext.medical_history = string.Empty;

                    Relationship stuRel = new Relationship();
                    stuRel.card = string.Empty;
                    stuRel.relationship = relativeRelationship;
                    stuRel.parent = newRel.basic;

                    stu.relationshipList = new List<Relationship>();
                    stu.relationshipList.Add(stuRel);

                    stu.IgnoreList.Add("id");
                    stu.basic.IgnoreList.Add("child_id");
                    StudentManager_bs.InsertStudentInfo(stu);
                    #endregion

                }
                catch (Exception ee)
                {
                    LogManager.WriteLog(ee);
                    ErrorMsg = ErrorMsg + tmpRelStuName + ":" + ee.Message + Environment.NewLine;
                }
                bar.set_V();
            }
            return ErrorMsg;
        }

        /// <summary>
        /// Uses the same column layout as InsertStudent2, but merges rows for the same student. A
        /// student listed on several rows, one relative per row, is created once with all of those
        /// relatives.
        /// </summary>
        public static string InsertStudent3(DataTable dtStudentList, string ExcelPath, ucCommonProgress bar)
        {
            string ErrorMsg = string.Empty;
            bar.Init(dtStudentList.Rows.Count);
            //按学生名称分表
            Dictionary<string, DataTable> dict = new Dictionary<string, DataTable>();            
            foreach (DataRow dr in dtStudentList.Rows)
            {
                // This first pass only groups the rows; nothing is sent to the server until the
                // second loop.
                string className = dr[0].ToString().Trim();
                string studentName = dr[1].ToString().Trim();                

                // The key is the trimmed class name plus the student name. Rows
                // ("A","Tom",…,"Mother") and ("A","Tom",…,"Father") share the key "A:Tom" and form
                // one table of two rows, while ("B","Tom") forms another. Spaces inside the name
                // are kept in the key.
                string key = className + ":" + studentName;
                if (dict.ContainsKey(key))
                {
                    dict[key].ImportRow(dr);
                }
                else
                {
                    // Clone copies only the schema, so each group starts empty and ImportRow adds
                    // a copy of the source row.
                    DataTable dtNew = dtStudentList.Clone();
                    dtNew.ImportRow(dr);
                    dict[key] = dtNew;
                }
            }
            //逐个学生导入
            foreach (KeyValuePair<string,DataTable> kv in dict)
            {
                if (kv.Value.Rows.Count > 0)
                {
                    string tmpRelStuName = kv.Value.Rows[0][1].ToString().Trim().Replace(" ", "");
                    try
                    {
                        #region 学生
                        StudentInfo stu = new StudentInfo();
                        stu.basic = new Student_Basic();
                        stu.basic.created_at = CommonOperation.GetTimeStamp();
                        stu.basic.status = 1;
                        // Student fields come only from the group's first row; the other rows
                        // contribute only relatives. The same first row's name, spaces removed,
                        // labels any error for the group.
                        stu.basic.name = kv.Value.Rows[0][1].ToString().Trim().Replace(" ", "");
                        stu.basic.nick = stu.basic.name;
                        stu.basic.gender = 1;
                        stu.basic.class_id = long.Parse(kv.Value.Rows[0][6].ToString().Trim());
                        stu.basic.class_name = kv.Value.Rows[0][0].ToString().Trim();
                        stu.basic.birthday = kv.Value.Rows[0][2].ToString().Trim();
                        stu.basic.address = string.Empty;
                        stu.basic.timestamp = CommonOperation.GetTimeStamp();
                        stu.basic.school_id = URLManager.SchoolID;

                        stu.basic.portrait = string.Empty;

                        stu.ext = new Student_Ext();
                        stu.ext.display_name = stu.basic.name;
                        stu.ext.student_id = string.Empty;
                        stu.ext.former_name = string.Empty;
                        stu.ext.social_id = string.Empty;
                        stu.ext.residence_place = string.Empty;
                        stu.ext.residence_type = string.Empty;
                        stu.ext.nationality = string.Empty;
                        stu.ext.original_place = string.Empty;
                        stu.ext.ethnos = string.Empty;
                        stu.ext.student_type = 1;
                        stu.ext.in_date = DateTime.Now.ToString(AppConst.DatePattern);
                        stu.ext.interest = string.Empty;
                        stu.ext.bed_number = string.Empty;
                        stu.ext.memo = string.Empty;
                        stu.ext.medical_history = string.Empty;

                        stu.relationshipList = new List<Relationship>();
                        #endregion
                        foreach (DataRow dr in kv.Value.Rows)
                        {
                            #region 关系人
                            string relativeName = dr[3].ToString().Trim().Replace(" ", "");
                            string relativeRelationship = dr[5].ToString().Trim();
                            string relativePhone = dr[4].ToString().Trim();
                            RelativeInfo Rel = new RelativeInfo();

                            Rel.basic = new Relative_Basic();
                            Rel.basic.company = string.Empty;
                            Rel.basic.phone = relativePhone;
                            Rel.basic.gender = 1;
                            Rel.basic.name = relativeName;
                            Rel.basic.school_id = URLManager.SchoolID;
                            Rel.basic.birthday = "1984-09-03";
                            Rel.basic.member_status = 0;
                            Rel.basic.status = 1;
                            Rel.basic.video_member_status = 0;
                            Rel.basic.created_at = CommonOperation.GetTimeStamp();
                            Rel.basic.portrait = string.Empty;
                            Rel.basic.timestamp = CommonOperation.GetTimeStamp();

                            Rel.ext = new Relative_Ext();
                            Rel.ext.display_name = relativeName;
                            Rel.ext.nationality = string.Empty;
                            Rel.ext.fixed_line = string.Empty;
                            Rel.ext.memo = string.Empty;
                            Rel.ext.social_id = string.Empty;
                            
                            Rel.relationship = relativeRelationship;
                            Rel.card = string.Empty;

                            Rel.IgnoreList.Add("id");
                            Rel.basic.IgnoreList.Add("parent_id");
                            Rel.basic.IgnoreList.Add("id");
                            //关系人信息插入
                            RelativeInfo newRel = RelativeManager.InsertRelativeInfo(Rel);

                            Relationship stuRel = new Relationship();
                            stuRel.card = string.Empty;
                            stuRel.relationship = relativeRelationship;
                            stuRel.parent = newRel.basic;

                            stu.relationshipList.Add(stuRel);
                            #endregion
                            // The bar advances once per relative row, so a complete run reaches
                            // the row count passed to Init.
                            bar.set_V();
                        }

                        stu.IgnoreList.Add("id");
                        stu.basic.IgnoreList.Add("child_id");
                        // Each group gets one student insert, made after all of its relatives. An
                        // exception anywhere in the group skips the student and records one error
                        // line.
                        StudentManager_bs.InsertStudentInfo(stu);

                    }
                    catch (Exception ee)
                    {
                        LogManager.WriteLog(ee);
                        ErrorMsg = ErrorMsg + tmpRelStuName + ":" + ee.Message + Environment.NewLine;
                    }
                }
            }
            return ErrorMsg;
        }

        /// <summary>
        /// Expected columns: 0 name, 1 password, 2 phone, 3 gender (must parse as long), 4 work
        /// group, 5 address. Every employee gets the privilege group "teacher", a fixed birthday
        /// and a fixed work duty.
        /// </summary>
        public static string InsertEmployee(DataTable dtEmployeeList,string ExcelPath,ucCommonProgress bar)
        {
            // Holds the login names issued during this run. It is passed to get_loginName so that
            // call can take earlier names into account, and a name is added only after its insert
            // succeeds.
            List<string> LoginNameList = new List<string>();
            string ErrorMsg = string.Empty;
            bar.Init(dtEmployeeList.Rows.Count);
            foreach (DataRow dr in dtEmployeeList.Rows)
            {
                string employeeName = dr[0].ToString().Trim();
                try
                {
                    string employeePassword = dr[1].ToString().Trim();
                    string employeePhone = dr[2].ToString().Trim();
                    string employeeGender = dr[3].ToString().Trim();
                    string employeeGroup = dr[4].ToString().Trim();
                    string employeeAddress = dr[5].ToString().Trim();


                    EmployeeInfo_bs emp = new EmployeeInfo_bs();
                    emp.basic = new Employee_Basic();
                    emp.ext = new Employee_Ext();

                    emp.basic.created_at = CommonOperation.GetTimeStamp();
                    emp.basic.login_name = EmployeeManager_bs.get_loginName(LoginNameList);
                    emp.basic.privilege_group = "teacher";
                    emp.basic.school_id = URLManager.SchoolID;
                    emp.basic.status = 1;

                    // The photo is looked for in the "教师\<group>" subfolder, in a file named after
                    // the employee.
                    emp.basic.portrait = GetPhotoURL("教师\\" + employeeGroup, ExcelPath, employeeName);
                    emp.basic.name = employeeName;
                    emp.ext.display_name = employeeName;
                    emp.basic.gender = long.Parse(employeeGender);
                    emp.ext.social_id = string.Empty;
                    emp.basic.birthday = "1984-09-03";
                    emp.basic.phone = employeePhone;
                    emp.ext.address = employeeAddress;
                    emp.basic.workgroup = employeeGroup;                    
                    emp.basic.timestamp = CommonOperation.GetTimeStamp();
                    emp.basic.workduty = "老师";
                    emp.ext.memo = string.Empty;

                    emp.IgnoreList.Add("id");
                    emp.basic.IgnoreList.Add("id");
                    emp.basic.IgnoreList.Add("uid");

                    // The password from the sheet is passed to Insert as a separate argument
                    // rather than set on the entity.
                    EmployeeManager_bs.Insert(emp, employeePassword);
                    LoginNameList.Add(emp.basic.login_name);
                }
                catch (Exception ee)
                {
                    LogManager.WriteLog(ee);
                    ErrorMsg = ErrorMsg + employeeName + ":" + ee.Message + Environment.NewLine;
                }
                bar.set_V();
            }
            return ErrorMsg;
        }

        /// <summary>
        /// GroupName is the subfolder path, DirName the Excel file path and PersonName the file
        /// name without extension. For C:\data\list.xls, group "学生\A\Tom" and person "学生", it
        /// searches C:\data\照片\学生\A\Tom for files named 学生 with any extension.
        /// </summary>
        private static string GetPhotoURL(string GroupName,string DirName,string PersonName)
        {
            string PhotoURL = string.Empty;
            string PhotoDir = Path.GetDirectoryName(DirName) + "\\照片\\" + GroupName;
            // A missing folder or no matching file leaves the empty string, which callers store as
            // the portrait.
            if (Directory.Exists(PhotoDir))
            {
                string[] files = Directory.GetFiles(PhotoDir);
                // The name match is exact and case-sensitive. The first match in the returned
                // array is uploaded, and the upload's return value becomes the result.
                files = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Where(files, f => Path.GetFileNameWithoutExtension(f) == PersonName));
                if (files.Length > 0)
                {
                    PhotoURL = DALDEFEN.ClientBiz.PictureUpload.UploadPicture(USBCameraManager.GetStreamFromFile(files[0]));
                }
            }
            return PhotoURL;
        }
    }
}
