/*
 * Builds Crystal Reports documents for health records and hands each finished one to
 * frmSelectPrinter.PrintReport. The records covered are a single physical exam, a morning-check
 * sheet, a morning-check summary, and immunization lists by vaccine or by student. Each public
 * PrintReport_ method calls a matching private GetReport_ builder. The builder creates a new
 * report object, writes values into named text objects, binds a DataTable where the layout has
 * detail rows, and returns the report. If any step throws, the builder logs the exception and
 * returns null, and the public method then prints nothing. The only state the methods share is
 * read from AppConst, such as the kindergarten name used as the title. The summary builder changes
 * the caller's DataTable in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using VELLENO.Common.Report;
using VELLENO.Common;
using Interface.Persistence;
using VELLENO.Interfaces.Persistence;
using System.Data;

namespace VELLENO.Client.Report.Health
{
    /// <summary>
    /// Has no fields, and every member is static, so each print call is independent of the others.
    /// </summary>
    internal class HealthReportManager
    {
        /// <summary>
        /// 打印学生单次体检记录
        /// </summary>
        public static void PrintReport_StudentSingle(StudentInfo student, HealthExam exam)
        {
            // A null result means building failed and the error has already been logged, so the
            // null check is the only error handling a caller gets.
            crPhysicalExamSingle report = GetReport_PhysicalExamSingle(student, exam);
            if (report != null)
            {
                frmSelectPrinter.PrintReport(report);
            }
        }

        /// <summary>
        /// Fills every text object of the exam layout from the student's basic data and from the
        /// exam's surgery, medicine, other and head sub-records. Gender 1 shows 男, and any other
        /// value, such as 0 or 2, shows 女. recorded_at goes through
        /// CommonOperation.GetDateTimeFromTimeStamp and is then formatted with
        /// AppConst.DatePattern.
        /// </summary>
        private static crPhysicalExamSingle GetReport_PhysicalExamSingle(StudentInfo student, HealthExam exam)
        {
            // A fresh report instance is made on every call, so values from an earlier print can't
            // leak into this one.
            crPhysicalExamSingle report = new crPhysicalExamSingle();
            // One try block covers all assignments. A missing text object name, a failed cast, or
            // a null sub-record such as exam.surgery ends the whole fill at that point.
            try
            {
                ((TextObject)report.ReportDefinition.ReportObjects["txtTitle"]).Text = AppConst.KindergardenName;
                
                //学生基本信息
                ((TextObject)report.ReportDefinition.ReportObjects["txtName"]).Text = student.basic.name;
                ((TextObject)report.ReportDefinition.ReportObjects["txtGender"]).Text = student.basic.gender==1?"男":"女";
                ((TextObject)report.ReportDefinition.ReportObjects["txtBirthday"]).Text = student.basic.birthday;
                ((TextObject)report.ReportDefinition.ReportObjects["txtAge"]).Text = student.basic.age;
                ((TextObject)report.ReportDefinition.ReportObjects["txtAddress"]).Text = student.basic.address;

                //体检情况
                ((TextObject)report.ReportDefinition.ReportObjects["txtRecordName"]).Text = exam.record_name;
                ((TextObject)report.ReportDefinition.ReportObjects["txtRecordTime"]).Text = CommonOperation.GetDateTimeFromTimeStamp(exam.recorded_at).ToString(AppConst.DatePattern);
                ((TextObject)report.ReportDefinition.ReportObjects["txtBasic_Height"]).Text = exam.basic_height;
                ((TextObject)report.ReportDefinition.ReportObjects["txtBasic_Weight"]).Text = exam.basic_weight;
                //外科
                ((TextObject)report.ReportDefinition.ReportObjects["txtSurgery_HeadCircumference"]).Text = exam.surgery.surgery_headcircumference;
                ((TextObject)report.ReportDefinition.ReportObjects["txtSurgery_ChestCircumference"]).Text = exam.surgery.surgery_chestcircumference;
                ((TextObject)report.ReportDefinition.ReportObjects["txtSurgery_Limbs"]).Text = exam.surgery.surgery_limbs;
                ((TextObject)report.ReportDefinition.ReportObjects["txtSurgery_Spine"]).Text = exam.surgery.surgery_spine;
                ((TextObject)report.ReportDefinition.ReportObjects["txtSurgery_Skin"]).Text = exam.surgery.surgery_skin;
                ((TextObject)report.ReportDefinition.ReportObjects["txtSurgery_Lymphaden"]).Text = exam.surgery.surgery_lymphaden;
                //内科
                ((TextObject)report.ReportDefinition.ReportObjects["txtMedicine_LeftTonsil"]).Text = exam.medicine.medicine_lefttonsil;
                ((TextObject)report.ReportDefinition.ReportObjects["txtMedicine_RightTonsil"]).Text = exam.medicine.medicine_righttonsil;
                ((TextObject)report.ReportDefinition.ReportObjects["txtMedicine_BloodPressure"]).Text = exam.medicine.medicine_bloodpressure;
                ((TextObject)report.ReportDefinition.ReportObjects["txtMedicine_BloodTypeName"]).Text = exam.medicine.medicine_bloodtypename;
                ((TextObject)report.ReportDefinition.ReportObjects["txtMedicine_Hemoglobin"]).Text = exam.medicine.medicine_hemoglobin;
                ((TextObject)report.ReportDefinition.ReportObjects["txtMedicine_Heart"]).Text = exam.medicine.medicine_heart;
                ((TextObject)report.ReportDefinition.ReportObjects["txtMedicine_Liver"]).Text = exam.medicine.medicine_liver;
                ((TextObject)report.ReportDefinition.ReportObjects["txtMedicine_Spleen"]).Text = exam.medicine.medicine_spleen;
                ((TextObject)report.ReportDefinition.ReportObjects["txtMedicine_Lung"]).Text = exam.medicine.medicine_lung;
                //其他
                ((TextObject)report.ReportDefinition.ReportObjects["txtOther_Rickets_ChongMen"]).Text = exam.other.other_rickets_chongmen;
                ((TextObject)report.ReportDefinition.ReportObjects["txtOther_Rickets_FangTou"]).Text = exam.other.other_rickets_fangtou;
                ((TextObject)report.ReportDefinition.ReportObjects["txtOther_Rickets_PingPongTou"]).Text = exam.other.other_rickets_pingpongtou;
                ((TextObject)report.ReportDefinition.ReportObjects["txtOther_Rickets_ZhenTu"]).Text = exam.other.other_rickets_zhentu;
                ((TextObject)report.ReportDefinition.ReportObjects["txtOther_Rickets_JiXiong"]).Text = exam.other.other_rickets_jixiong;
                ((TextObject)report.ReportDefinition.ReportObjects["txtOther_Rickets_LeChuanZhu"]).Text = exam.other.other_rickets_lechuanzhu;
                ((TextObject)report.ReportDefinition.ReportObjects["txtOther_Rickets_HaoShiGou"]).Text = exam.other.other_rickets_haoshigou;
                ((TextObject)report.ReportDefinition.ReportObjects["txtOther_Rickets_YiJingDuoHan"]).Text = exam.other.other_rickets_yijingduohan;
                ((TextObject)report.ReportDefinition.ReportObjects["txtOther_Rickets_XO"]).Text = exam.other.other_rickets_xo;
                ((TextObject)report.ReportDefinition.ReportObjects["txtOther_InfantileParalysis"]).Text = exam.other.other_infantileparalysis;
                ((TextObject)report.ReportDefinition.ReportObjects["txtOther_Ascarid"]).Text = exam.other.other_ascarid;
                ((TextObject)report.ReportDefinition.ReportObjects["txtOther_Skins"]).Text = exam.other.other_skins;
                ((TextObject)report.ReportDefinition.ReportObjects["txtOther_Deformity"]).Text = exam.other.other_deformity;
                ((TextObject)report.ReportDefinition.ReportObjects["txtOther_Psychosis"]).Text = exam.other.other_psychosis;
                ((TextObject)report.ReportDefinition.ReportObjects["txtOther_Hernia"]).Text = exam.other.other_hernia;
                ((TextObject)report.ReportDefinition.ReportObjects["txtOther_Others"]).Text = exam.other.other_others;
                ((TextObject)report.ReportDefinition.ReportObjects["txtMemo"]).Text = exam.memo;
                //五官科
                ((TextObject)report.ReportDefinition.ReportObjects["txtHead_Eye_LeftEyeSight"]).Text = exam.head.head_eye_left;
                ((TextObject)report.ReportDefinition.ReportObjects["txtHead_Eye_RightEyeSight"]).Text = exam.head.head_eye_right;
                ((TextObject)report.ReportDefinition.ReportObjects["txtHead_Eye_Trachoma"]).Text = exam.head.head_eye_trachoma;
                ((TextObject)report.ReportDefinition.ReportObjects["txtHead_Eye_Conjunctivitis"]).Text = exam.head.head_eye_conjunctivitis;
                ((TextObject)report.ReportDefinition.ReportObjects["txtHead_Ear_LeftEar"]).Text = exam.head.head_ear_leftear;
                ((TextObject)report.ReportDefinition.ReportObjects["txtHead_Ear_RightEar"]).Text = exam.head.head_ear_rightear;
                ((TextObject)report.ReportDefinition.ReportObjects["txtHead_Tooth_QTY"]).Text = exam.head.head_tooth_qty;
                ((TextObject)report.ReportDefinition.ReportObjects["txtHead_Tooth_Caries"]).Text = exam.head.head_tooth_caries;
                ((TextObject)report.ReportDefinition.ReportObjects["txtHead_Tooth_Periodontal"]).Text = exam.head.head_tooth_periodontal;
            }
            catch (Exception ex)
            {
                // Errors are only logged here and not rethrown, so the method that called the
                // print sees no exception.
                LogManager.WriteLog(ex);
                // Setting the half-filled report to null keeps a report with missing fields from
                // reaching the printer.
                report = null;
            }

            // Returns either a fully filled report or null, never a partly filled one.
            return report;
        }

        #region Default方法

        /// <summary>
        /// 打印日晨检记录单
        /// </summary>
        public static void PrintReport_MorningCheckSingle(MorningCheckRecord record, DataTable dt)
        {
            // Same build-then-print pattern as the exam report. dt supplies the detail rows of the
            // sheet.
            crMorningCheckSingle report = GetReport_MorningCheckSingle(record, dt);
            if (report != null)
            {
                frmSelectPrinter.PrintReport(report);
            }
        }
        
        /// <summary>
        /// Header fields come from the record's properties. txtTotalPeople is the row count of dt,
        /// so a 30-row table prints "共30人". The table itself is then bound as the report's data
        /// source.
        /// </summary>
        private static crMorningCheckSingle GetReport_MorningCheckSingle(MorningCheckRecord record, DataTable dt)
        {
            crMorningCheckSingle report = new crMorningCheckSingle();
            try
            {
                ((TextObject)report.ReportDefinition.ReportObjects["txtTitle"]).Text = AppConst.KindergardenName;
                //当日检查时间
                ((TextObject)report.ReportDefinition.ReportObjects["txtRecordTime"]).Text = record.RecordTime;
                //备注
                ((TextObject)report.ReportDefinition.ReportObjects["txtMemo"]).Text = record.Memo;
                //记录人
                ((TextObject)report.ReportDefinition.ReportObjects["txtWriterName"]).Text = record.WriterName;
                ((TextObject)report.ReportDefinition.ReportObjects["txtRecorderName"]).Text = record.RecorderName;
                ((TextObject)report.ReportDefinition.ReportObjects["txtTotalPeople"]).Text = "共" + dt.Rows.Count.ToString() + "人";
                
                // Binding comes after the header text, so an exception in any header assignment
                // means the table is never bound.
                report.SetDataSource(dt);
            }
            catch (Exception ex)
            {
                // A failure at any step, including SetDataSource, is logged and turned into a null
                // report.
                LogManager.WriteLog(ex);
                report = null;
            }

            return report;
        }

        /// <summary>
        /// 打印日晨检统计单
        /// </summary>
        public static void PrintReport_MorningCheckSUM(DataTable dt, string DateZone)
        {
            // DateZone is shown as given in txtRecordTimeDateZone. It is not parsed or checked.
            crMorningCheckSUM report = GetReport_MorningCheckSUM(dt,DateZone);
            if (report != null)
            {
                frmSelectPrinter.PrintReport(report);
            }
        }

        /// <summary>
        /// Counts each temperature status over all rows, then removes the normal rows so that only
        /// the abnormal ones are listed. The counts still include the normal rows because they are
        /// taken before the removal.
        /// </summary>
        private static crMorningCheckSUM GetReport_MorningCheckSUM(DataTable dt,string DateZone)
        {
            crMorningCheckSUM report = new crMorningCheckSUM();
            try
            {
                // These counters only exist for the length of one call, so every summary starts
                // from zero.
                int iNormal = 0;
                int iBelower = 0;
                int iHigher = 0;
                int iHighest = 0;
                int iTotal = 0;
                DataRow dr;
                string sCheckStatus;

                //统计出当日的不同体温情况
                foreach (object obj in dt.Rows)
                {
                    // Rows is enumerated as object, so each item is cast back to DataRow.
                    dr = (DataRow)obj;
                    // A DBNull cell turns into an empty string and matches no case. Trim lets a
                    // padded value such as "2 " still match.
                    sCheckStatus = dr["CheckStatusSysNO"].ToString().Trim();
                    // Only the codes "1" to "4" are counted. Any other value is skipped silently
                    // and is left out of the total as well.
                    switch (sCheckStatus)
                    {
                        case "1":
                            ++iNormal;
                            break;
                        case "2":
                            ++iBelower;
                            break;
                        case "3":
                            ++iHigher;
                            break;
                        case "4":
                            ++iHighest;
                            break;
                    }
                }
                // With statuses 1, 1, 2, 4 and 5, the counts are normal 2, below 1, higher 0 and
                // highest 1. The total is 4, because the "5" row is not counted.
                iTotal = iNormal + iBelower + iHigher + iHighest;
                //剔除当天正常记录
                DataRow[] rows = dt.Select("CheckStatusSysNO = '1'");
                // The rows to delete are first collected into an array by Select. Removing rows
                // while enumerating dt.Rows directly would throw InvalidOperationException.
                foreach (DataRow row in rows)
                {
                    dr = row;
                    // The rows are removed from the caller's table. After this call, the caller's
                    // dt no longer holds the status-1 rows.
                    dt.Rows.Remove(dr);
                }
                // Commits any pending row changes, so the table bound to the report holds only the
                // remaining rows as unchanged rows.
                dt.AcceptChanges();

                ((TextObject)report.ReportDefinition.ReportObjects["txtTitle"]).Text = AppConst.KindergardenName;
                ((TextObject)report.ReportDefinition.ReportObjects["txtNormal"]).Text = iNormal.ToString()+"人/次";
                ((TextObject)report.ReportDefinition.ReportObjects["txtBelower"]).Text = iBelower.ToString()+"人/次";
                ((TextObject)report.ReportDefinition.ReportObjects["txtHigher"]).Text = iHigher.ToString() + "人/次";
                ((TextObject)report.ReportDefinition.ReportObjects["txtHighest"]).Text = iHighest.ToString() + "人/次";
                ((TextObject)report.ReportDefinition.ReportObjects["txtTotal"]).Text = iTotal.ToString()+"人/次";
                ((TextObject)report.ReportDefinition.ReportObjects["txtRecordTimeDateZone"]).Text = DateZone;
                // In the example above, the bound table keeps the 2, 4 and 5 rows. The header
                // counts still show 2 normal and a total of 4.
                report.SetDataSource(dt);
            }
            catch (Exception ex)
            {
                // If the exception occurs after the removal loop, the caller's table stays changed
                // even though the report is discarded.
                LogManager.WriteLog(ex);
                report = null;
            }

            return report;
        }

        /// <summary>
        /// 按照接种项目输出指定的报表
        /// </summary>
        /// <param name="dtStudentList">项目中的学生名单</param>
        public static void PrintReport_ImmuneByImmune(DataRow drRecord, DataTable dtStudentList)
        {
            // drRecord supplies the vaccination header, and dtStudentList supplies the student
            // rows.
            crImmuneByImmune report = GetReport_ImmuneByImmune(drRecord, dtStudentList);
            if (report != null)
            {
                frmSelectPrinter.PrintReport(report);
            }
        }
        /// <summary>
        /// Each header value is read from drRecord by column name and trimmed. A DBNull cell prints
        /// as empty, and a missing column throws and is caught below. txtTotalPeople counts the
        /// list rows, so 25 rows give "共25人".
        /// </summary>
        private static crImmuneByImmune GetReport_ImmuneByImmune(DataRow drRecord, DataTable dtStudentList)
        {
            crImmuneByImmune report = new crImmuneByImmune();
            try
            {
                ((TextObject)report.ReportDefinition.ReportObjects["txtTitle"]).Text = AppConst.KindergardenName;
                ((TextObject)report.ReportDefinition.ReportObjects["txtImmuneName"]).Text = drRecord["ImmuneName"].ToString().Trim();
                ((TextObject)report.ReportDefinition.ReportObjects["txtImmuneSubName"]).Text = drRecord["ImmuneSubName"].ToString().Trim();
                ((TextObject)report.ReportDefinition.ReportObjects["txtImmuneTime"]).Text = drRecord["ImmuneTime"].ToString().Trim();
                ((TextObject)report.ReportDefinition.ReportObjects["txtImmuneDescription"]).Text = drRecord["ImmuneDescription"].ToString().Trim();
                ((TextObject)report.ReportDefinition.ReportObjects["txtMemo"]).Text = drRecord["Memo"].ToString().Trim();
                ((TextObject)report.ReportDefinition.ReportObjects["txtTitle"]).Text = AppConst.KindergardenName;
                ((TextObject)report.ReportDefinition.ReportObjects["txtTotalPeople"]).Text = "共" + dtStudentList.Rows.Count.ToString() + "人";
                // The student list is bound unchanged. Unlike the summary builder, this builder
                // does not modify the caller's table.
                report.SetDataSource(dtStudentList);
            }
            catch (Exception ex)
            {
                // A missing column in drRecord or a missing text object both end up here and give
                // a null report.
                LogManager.WriteLog(ex);
                report = null;
            }

            return report;
        }

        /// <summary>
        /// 按照学生名单显示指定报表
        /// </summary>
        public static void PrintReport_ImmuneByStudent(Student student, DataTable dtRecordList)
        {
            // One student's vaccination history. The header comes from the Student object, and the
            // detail rows come from dtRecordList.
            crImmuneByStudent report = GetReport_ImmuneByStudent(student, dtRecordList);
            if (report != null)
            {
                frmSelectPrinter.PrintReport(report);
            }
        }

        /// <summary>
        /// Student properties are written straight into the text objects without trimming or null
        /// checks, and the record table is bound as given.
        /// </summary>
        private static crImmuneByStudent GetReport_ImmuneByStudent(Student student, DataTable dtRecordList)
        {
            crImmuneByStudent report = new crImmuneByStudent();
            try
            {
                ((TextObject)report.ReportDefinition.ReportObjects["txtTitle"]).Text = AppConst.KindergardenName;
                ((TextObject)report.ReportDefinition.ReportObjects["txtName"]).Text = student.Name;
                ((TextObject)report.ReportDefinition.ReportObjects["txtStudentID"]).Text = student.StudentID;
                ((TextObject)report.ReportDefinition.ReportObjects["txtClassName"]).Text = student.ClassName;
                ((TextObject)report.ReportDefinition.ReportObjects["txtAge"]).Text = student.Age;
                ((TextObject)report.ReportDefinition.ReportObjects["txtResidenceType"]).Text = student.ResidenceType;
                // The number of printed detail rows equals the number of rows in dtRecordList. An
                // empty table prints only the header.
                report.SetDataSource(dtRecordList);
            }
            catch (Exception ex)
            {
                // As in the other builders, the exception is logged and not rethrown, so the print
                // call just does nothing.
                LogManager.WriteLog(ex);
                report = null;
            }

            // Returns either the complete report or null for PrintReport_ImmuneByStudent to check.
            return report;
        }

        #endregion

    }
}
