/*
 * Fills the daily ingredient report with the kindergarten name, the given date and the caller's
 * table, then hands it to the printer selection form.
 */
using System;
using System.Data;
using VELLENO.Common;
using VELLENO.Common.Report;
using CrystalDecisions.CrystalReports.Engine;

namespace VELLENO.Client.Report.Diet
{
    /// <summary>
    /// Fills the diet reports and hands them to the printer selection form.
    /// </summary>
    class DietReportManager
    {
        /// <summary>
        /// 打印当日食材采购单: one row per ingredient (NutritionName, FinalWeight in kg).
        /// </summary>
        public static void PrintReport_DietDayNutrition(string ArrangeDate, DataTable dtNutrition)
        {
            crDietDayNutrition report = GetReport_DietDayNutrition(ArrangeDate, dtNutrition);
            if (report != null)
            {
                frmSelectPrinter.PrintReport(report);
            }
        }

        private static crDietDayNutrition GetReport_DietDayNutrition(string ArrangeDate, DataTable dtNutrition)
        {
            crDietDayNutrition report = new crDietDayNutrition();
            try
            {
                ((TextObject)report.ReportDefinition.ReportObjects["txtTitle"]).Text = AppConst.KindergardenName;
                ((TextObject)report.ReportDefinition.ReportObjects["txtArrangeDate"]).Text = ArrangeDate;
                // Binding the data source comes after the two header texts, and a failure at any
                // step drops the whole report.
                report.SetDataSource(dtNutrition);
            }
            catch (Exception ex)
            {
                LogManager.WriteLog(ex);
                // Null tells the public method to skip printing, so a fill failure is logged only
                // and never shown to the user.
                report = null;
            }
            return report;
        }
    }
}
