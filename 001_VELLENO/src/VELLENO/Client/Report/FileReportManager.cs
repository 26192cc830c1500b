/*
 * Builds Crystal Reports documents for students, employees and historical students and hands them
 * to frmSelectPrinter for printing. Each public PrintReport_ method calls a private GetReport_
 * builder, which fills named TextObject fields in the report definition and binds a data source.
 * Every builder catches any exception, logs it with LogManager.WriteLog and returns null, so
 * callers skip a failed report instead of aborting. Single-person views bind a photo table from
 * CommonReportManager.GetPhotoTable; summary and history views copy the input rows into the first
 * table of a typed dataset. Every builder writes AppConst.KindergardenName into its txtTitle
 * field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VELLENO.Client.Report.ReportSource;
using VELLENO.Common.Report;
using VELLENO.Common;
using CrystalDecisions.CrystalReports.Engine;


namespace VELLENO.Client.Report
{
    /// <summary>
    /// Holds no state: every member is static, so each call builds new report objects and nothing
    /// is shared between calls.
    /// </summary>
    class FileReportManager
    {
        /// <summary>
        /// 学生【单人】视图
        /// </summary>
        /// <param name="studentList"></param>
        public static void PrintReport_StudentSingle(List<Interface.Persistence.StudentInfo> studentList)
        {
            // Collects only reports that built; a student whose builder returned null is left out,
            // and the only trace of it is the logged exception.
            var reportList = new List<ReportClass>();
            foreach (var studentInfo in studentList)
            {
                // Returns null when any step of building this student's report threw.
                crStudentSingle report = GetReport_SutdentSingle(studentInfo);
                if (report != null)
                {
                    reportList.Add(report);
                }
            }

            //打印
            if (reportList.Count != 0)
            {
                // Reached only when at least one report built, so an empty studentList, or one
                // where every report failed, never opens the printer form.
                VELLENO.Common.Report.frmSelectPrinter.PrintReport(reportList);
            }
        }

        /// <summary>
        /// Fills one student's report from the basic, ext and relationshipList parts of StudentInfo
        /// and binds the portrait photo as its data source.
        /// </summary>
        private static crStudentSingle GetReport_SutdentSingle(Interface.Persistence.StudentInfo s)
        {
            crStudentSingle report = new crStudentSingle();
            // Any exception thrown below, for example from a null s.basic or a report object that
            // is not a TextObject, ends in the outer catch and discards the whole report.
            try
            {
                // 动态设置报表抬头
                ((TextObject)report.ReportDefinition.ReportObjects["txtTitle"]).Text = VELLENO.Common.AppConst.KindergardenName;

                // 动态设置报表内容-不需要权限
                ((TextObject)report.ReportDefinition.ReportObjects["txtName"]).Text = s.basic.name;
                ((TextObject)report.ReportDefinition.ReportObjects["txtGender"]).Text = s.basic.gender == 1 ? "男" : "女";
                ((TextObject)report.ReportDefinition.ReportObjects["txtClassName"]).Text = s.basic.class_name;
                ((TextObject)report.ReportDefinition.ReportObjects["txtBirthday"]).Text = s.basic.birthday;
                ((TextObject)report.ReportDefinition.ReportObjects["txtAddress"]).Text = s.basic.address;

                // When ext is null, the extended fields are not assigned and keep the text set in
                // the report definition. Inside this block, student_type 1 prints 日托 and any other
                // value prints 全托; for gender above, 1 prints 男 and any other value, 0 included,
                // prints 女.
                if (s.ext != null)
                {
                    ((TextObject)report.ReportDefinition.ReportObjects["txtFormerName"]).Text = s.ext.former_name;
                    ((TextObject)report.ReportDefinition.ReportObjects["txtStudentID"]).Text = s.ext.student_id;
                    ((TextObject)report.ReportDefinition.ReportObjects["txtSocialID"]).Text = s.ext.social_id;
                    ((TextObject)report.ReportDefinition.ReportObjects["txtResidenceType"]).Text = s.ext.residence_type;
                    ((TextObject)report.ReportDefinition.ReportObjects["txtResidencePlace"]).Text = s.ext.residence_place;
                    ((TextObject)report.ReportDefinition.ReportObjects["txtStudentType"]).Text = s.ext.student_type == 1 ? "日托" : "全托";
                    ((TextObject)report.ReportDefinition.ReportObjects["txtInDate"]).Text = s.ext.in_date;
                    ((TextObject)report.ReportDefinition.ReportObjects["txtEthnic"]).Text = s.ext.ethnos;
                    ((TextObject)report.ReportDefinition.ReportObjects["txtBedNumber"]).Text = s.ext.bed_number;
                    ((TextObject)report.ReportDefinition.ReportObjects["txtNationality"]).Text = s.ext.nationality;
                    ((TextObject)report.ReportDefinition.ReportObjects["txtOriginPlace"]).Text = s.ext.original_place;
                    ((TextObject)report.ReportDefinition.ReportObjects["txtInterest"]).Text = s.ext.interest;
                    ((TextObject)report.ReportDefinition.ReportObjects["txtMemo"]).Text = s.ext.memo;
                }
                // Relatives are read by fixed index 0 to 5, and the empty catch stops filling at
                // the first failure. With two relatives, slots 1 and 2 are filled, index 2 throws,
                // and slots 3 to 6 keep their designed text. A null relationshipList or a null
                // parent stops filling in the same way. Because this catch swallows the error, the
                // photo is still loaded.
                try
                {
                    ((TextObject)report.ReportDefinition.ReportObjects["txtRelative1"]).Text = s.relationshipList[0].relationship + ":" + s.relationshipList[0].parent.name;
                    ((TextObject)report.ReportDefinition.ReportObjects["txtRelativeMobile1"]).Text = "手机:" + s.relationshipList[0].parent.phone;
                    ((TextObject)report.ReportDefinition.ReportObjects["txtRelativeAddress1"]).Text = "单位:" + s.relationshipList[0].parent.company;
                    ((TextObject)report.ReportDefinition.ReportObjects["txtRelative2"]).Text = s.relationshipList[1].relationship + ":" + s.relationshipList[1].parent.name;
                    ((TextObject)report.ReportDefinition.ReportObjects["txtRelativeMobile2"]).Text = "手机:" + s.relationshipList[1].parent.phone;
                    ((TextObject)report.ReportDefinition.ReportObjects["txtRelativeAddress2"]).Text = "单位:" + s.relationshipList[1].parent.company;
                    ((TextObject)report.ReportDefinition.ReportObjects["txtRelative3"]).Text = s.relationshipList[2].relationship + ":" + s.relationshipList[2].parent.name;
                    ((TextObject)report.ReportDefinition.ReportObjects["txtRelativeMobile3"]).Text = "手机:" + s.relationshipList[2].parent.phone;
                    ((TextObject)report.ReportDefinition.ReportObjects["txtRelativeAddress3"]).Text = "单位:" + s.relationshipList[2].parent.company;
                    ((TextObject)report.ReportDefinition.ReportObjects["txtRelative4"]).Text = s.relationshipList[3].relationship + ":" + s.relationshipList[3].parent.name;
                    ((TextObject)report.ReportDefinition.ReportObjects["txtRelativeMobile4"]).Text = "手机:" + s.relationshipList[3].parent.phone;
                    ((TextObject)report.ReportDefinition.ReportObjects["txtRelativeAddress4"]).Text = "单位:" + s.relationshipList[3].parent.company;
                    ((TextObject)report.ReportDefinition.ReportObjects["txtRelative5"]).Text = s.relationshipList[4].relationship + ":" + s.relationshipList[4].parent.name;
                    ((TextObject)report.ReportDefinition.ReportObjects["txtRelativeMobile5"]).Text = "手机:" + s.relationshipList[4].parent.phone;
                    ((TextObject)report.ReportDefinition.ReportObjects["txtRelativeAddress5"]).Text = "单位:" + s.relationshipList[4].parent.company;
                    ((TextObject)report.ReportDefinition.ReportObjects["txtRelative6"]).Text = s.relationshipList[5].relationship + ":" + s.relationshipList[5].parent.name;
                    ((TextObject)report.ReportDefinition.ReportObjects["txtRelativeMobile6"]).Text = "手机:" + s.relationshipList[5].parent.phone;
                    ((TextObject)report.ReportDefinition.ReportObjects["txtRelativeAddress6"]).Text = "单位:" + s.relationshipList[5].parent.company;
                }
                catch { }

                // 载入学生照片
                var image = CommonOperation.DownloadPicture_Base64(s.basic.portrait);
                // The downloaded Base64 portrait is wrapped in a table and becomes the report's
                // only data source. A failure here discards the whole report, not only the photo.
                DataTable dtImage = CommonReportManager.GetPhotoTable(image);
                report.SetDataSource(dtImage);
            }
            catch (Exception ex)
            {
                // Logs, then sets report to null so that the caller's null check drops it.
                LogManager.WriteLog(ex);
                report = null;
            }

            return report;
        }

        /// <summary>
        /// 学生基本信息汇总 打印
        /// </summary>
        /// <param name="dt"></param>
        public static void PrintReport_StudentSUM(DataTable dt)
        {
            // Builds a single summary from the whole table and prints it only when building
            // succeeded.
            crStudentSUM report = GetReport_SutdentSUM(dt);
            if (report != null)
            {
                frmSelectPrinter.PrintReport(report);
            }
        }

        /// <summary>
        /// 学生基本信息汇总 打印
        /// </summary>
        /// <param name="dtList"></param>
        public static void PrintReport_StudentSUM(List<DataTable> dtList)
        {
            // Builds one summary report per table. A table whose report failed is skipped, and the
            // rest still print.
            List<ReportClass> reportList = new List<ReportClass>();
            foreach (var dt in dtList)
            {
                var report = GetReport_SutdentSUM(dt);
                if (report != null)
                {
                    reportList.Add(report);
                }
            }

            // No count check is made here, so the list is passed to PrintReport even when it is
            // empty.
            frmSelectPrinter.PrintReport(reportList);
        }

        /// <summary>
        /// 学生基本信息汇总
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private static crStudentSUM GetReport_SutdentSUM(DataTable dt)
        {
            // Builds the student summary. The header counts the rows of dt, and the same rows
            // become the report's data.
            crStudentSUM report = new crStudentSUM();
            try
            {
                // 动态设置报表抬头
                ((TextObject)report.ReportDefinition.ReportObjects["txtTitle"]).Text = AppConst.KindergardenName;

                // 动态设置报表内容
                ((TextObject)report.ReportDefinition.ReportObjects["txtTotalPeople"]).Text = "共" + dt.Rows.Count.ToString() + "人";

                // ImportRow copies each row into the typed dataset's first table and matches
                // columns by name. The bound table therefore needs no schema of its own in dt, but
                // only columns whose names match are carried over. A null dt throws at dt.Rows and
                // ends in the catch.
                dsStudentSUM ds = new dsStudentSUM();
                foreach (DataRow dr in dt.Rows)
                {
                    ds.Tables[0].ImportRow(dr);
                }
                // The report reads from the typed table, not from dt itself.
                report.SetDataSource(ds.Tables[0]);
            }
            catch (Exception ex)
            {
                LogManager.WriteLog(ex);
                report = null;
            }

            return report;
        }

        #region 打印员工信息

        /// <summary>
        /// 员工【单人】视图
        /// </summary>
        /// <param name="dt"></param>
        public static void PrintReport_EmployeeSingle(DataTable dt)
        {
            // Builds one single-person report for each row of dt, so a table of five employees
            // yields up to five pages sent together.
            var reportList = new List<ReportClass>();
            foreach (DataRow dr in dt.Rows)
            {
                var reviewList = new List<string>();
                // Returns null when building threw, for example because a column named below is
                // missing from the row.
                crEmployeeSingle report = GetReport_EmployeeSingle(dr, reviewList);
                if (report != null)
                {
                    reportList.Add(report);
                }
            }

            //打印
            if (reportList.Count != 0)
            {
                VELLENO.Common.Report.frmSelectPrinter.PrintReport(reportList);
            }
        }

        /// <summary>
        /// Fills an employee report by column name. A missing column makes the DataRow indexer
        /// throw, which discards the report. A DBNull value prints as an empty string, and Trim
        /// removes any padding.
        /// </summary>
        private static crEmployeeSingle GetReport_EmployeeSingle(DataRow dr, List<string> ReviewList)
        {
            crEmployeeSingle report = new crEmployeeSingle();
            try
            {
                // 动态设置报表抬头
                ((TextObject)report.ReportDefinition.ReportObjects["txtTitle"]).Text = AppConst.KindergardenName;

                // 动态设置报表内容-不需要权限
                ((TextObject)report.ReportDefinition.ReportObjects["txtName"]).Text = dr["Name"].ToString().Trim();
                ((TextObject)report.ReportDefinition.ReportObjects["txtGender"]).Text = dr["Gender"].ToString().Trim();
                ((TextObject)report.ReportDefinition.ReportObjects["txtMarriage"]).Text = dr["Marriage"].ToString().Trim();
                ((TextObject)report.ReportDefinition.ReportObjects["txtBirthday"]).Text = dr["Birthday"].ToString().Trim();
                ((TextObject)report.ReportDefinition.ReportObjects["txtSocialID"]).Text = dr["SocialID"].ToString().Trim();
                ((TextObject)report.ReportDefinition.ReportObjects["txtEducation"]).Text = dr["Education"].ToString().Trim();
                ((TextObject)report.ReportDefinition.ReportObjects["txtCertification"]).Text = dr["Certification"].ToString().Trim();
                ((TextObject)report.ReportDefinition.ReportObjects["txtMobilePhone"]).Text = dr["MobilePhone"].ToString().Trim();
                ((TextObject)report.ReportDefinition.ReportObjects["txtTelePhone"]).Text = dr["TelePhone"].ToString().Trim();
                ((TextObject)report.ReportDefinition.ReportObjects["txtNationality"]).Text = dr["Nationality"].ToString().Trim();
                ((TextObject)report.ReportDefinition.ReportObjects["txtEthnic"]).Text = dr["Ethnic"].ToString().Trim();
                ((TextObject)report.ReportDefinition.ReportObjects["txtOriginPlace"]).Text = dr["OriginPlace"].ToString().Trim();
                ((TextObject)report.ReportDefinition.ReportObjects["txtWorkID"]).Text = dr["WorkID"].ToString().Trim();
                ((TextObject)report.ReportDefinition.ReportObjects["txtWorkGroupName"]).Text = dr["WorkGroupName"].ToString().Trim();
                ((TextObject)report.ReportDefinition.ReportObjects["txtInDate"]).Text = dr["InDate"].ToString().Trim();
                ((TextObject)report.ReportDefinition.ReportObjects["txtWorkDuty"]).Text = dr["WorkDuty"].ToString().Trim();
                ((TextObject)report.ReportDefinition.ReportObjects["txtWorkTitle"]).Text = dr["WorkTitle"].ToString().Trim();
                ((TextObject)report.ReportDefinition.ReportObjects["txtWorkRank"]).Text = dr["WorkRank"].ToString().Trim();
                ((TextObject)report.ReportDefinition.ReportObjects["txtAddress"]).Text = dr["Address"].ToString().Trim();
                ((TextObject)report.ReportDefinition.ReportObjects["txtMemo"]).Text = dr["Memo"].ToString().Trim();

                // Writes the list entries in order into txtReview1, txtReview2 and so on. With two
                // entries, only txtReview1 and txtReview2 are set, and the other review fields
                // keep their designed text.
                for (int i = 0; i < ReviewList.Count; i++)
                {
                    ((TextObject)report.ReportDefinition.ReportObjects["txtReview" + (i + 1).ToString()]).Text = ReviewList[i].ToString();
                }

                // 载入照片
                var image = CommonOperation.DownloadPicture_Base64(dr["Picture"].ToString());
                // The Picture column is used as the download argument. As for students, the
                // resulting photo table is the report's only data source.
                DataTable dtImage = CommonReportManager.GetPhotoTable(image);
                report.SetDataSource(dtImage);
            }
            catch (Exception ex)
            {
                // A failed employee is logged and returned as null, so the caller leaves it out of
                // the batch.
                LogManager.WriteLog(ex);
                report = null;
            }

            return report;
        }

        /// <summary>
        /// 员工基本信息汇总 打印
        /// </summary>
        /// <param name="dt"></param>
        public static void PrintReport_EmployeeSUM(DataTable dt)
        {
            // Prints one summary for the whole table, and only when building succeeded.
            crEmployeeSUM report = GetReport_EmployeeSUM(dt);
            if (report != null)
            {
                frmSelectPrinter.PrintReport(report);
            }
        }

        /// <summary>
        /// 员工基本信息汇总
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private static crEmployeeSUM GetReport_EmployeeSUM(DataTable dt)
        {
            // Follows the student summary: the header reads "共N人" from the row count, so three
            // rows print 共3人.
            crEmployeeSUM report = new crEmployeeSUM();
            try
            {
                // 动态设置报表抬头
                ((TextObject)report.ReportDefinition.ReportObjects["txtTitle"]).Text = AppConst.KindergardenName;

                // 动态设置报表内容
                ((TextObject)report.ReportDefinition.ReportObjects["txtTotalPeople"]).Text = "共" + dt.Rows.Count.ToString() + "人";

                // Rows are copied into the typed dataset's first table by column name before
                // binding, as in the student summary.
                dsEmployeeSUM ds = new dsEmployeeSUM();
                foreach (DataRow dr in dt.Rows)
                {
                    ds.Tables[0].ImportRow(dr);
                }
                report.SetDataSource(ds.Tables[0]);
            }
            catch (Exception ex)
            {
                // Any failure, including a null dt, logs the exception and returns null, so
                // nothing is printed.
                LogManager.WriteLog(ex);
                report = null;
            }

            return report;
        }
        #endregion

        #region 历史学生单人基本信息
        /// <summary>
        /// 打印历史学生基本信息 单人
        /// </summary>
        /// <param name="dt"></param>
        public static void PrintReport_HistorySingleList(DataTable dt)
        {
            // Produces one report for all rows of dt and prints it only when building succeeded.
            crHistorySingleList report = GetReport_HistorySingleList(dt);
            if (report != null)
            {
                frmSelectPrinter.PrintReport(report);
            }
        }

        /// <summary>
        /// 历史学生单人打印视图
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private static crHistorySingleList GetReport_HistorySingleList(DataTable dt)
        {
            // Unlike the summaries, this report gets no people count. Only the title is set before
            // the rows are bound.
            crHistorySingleList report = new crHistorySingleList();
            try
            {
                // 动态设置报表抬头
                ((TextObject)report.ReportDefinition.ReportObjects["txtTitle"]).Text = AppConst.KindergardenName;

                // Each row is copied into the history dataset's first table, which becomes the
                // report's data source.
                dsHistorySingleList ds = new dsHistorySingleList();
                foreach (DataRow dr in dt.Rows)
                {
                    ds.Tables[0].ImportRow(dr);
                }
                report.SetDataSource(ds.Tables[0]);
            }
            catch (Exception ex)
            {
                // Logs and returns null, so the caller does not print.
                LogManager.WriteLog(ex);
                report = null;
            }

            return report;
        }
        #endregion
    }
}
