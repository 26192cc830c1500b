/*
 * Builds and prints two Crystal Reports documents: a per-student financial receipt and a tabular
 * financial report. Each public print method calls a private builder that fills named text objects
 * and binds a DataTable. It sends the result to the printer-selection helper only when building
 * succeeded. Builders log any exception and return null, so a failure skips printing without
 * telling the caller. The tabular report squeezes any number of source columns into ten fixed
 * title and value slots.
 */
using System;
using VELLENO.Client;
using System.Data;
using VELLENO.Common;
using VELLENO.Common.Report;
using VELLENO.Client.Report.ReportSource;

namespace VELLENO.Client.Report.Financial
{
    class FinancialReportManager
    {
        /// <summary>
        /// 打印财务收据
        /// </summary>
        public static void PrintReport_FinancialReceipt(VELLENO.Interfaces.Persistence.FinancialReceipt receipt, DataTable dtReceipt)
        {
            // A null report means building threw and the error has already been logged, so nothing
            // is printed.
            crFinancialReceipt rpt = GetReport_FinancialReceipt(receipt, dtReceipt);
            if (rpt != null)
            {
                //打印报表
                VELLENO.Common.Report.frmSelectPrinter.PrintReport(rpt, "CB1");
            }
        }

        private static crFinancialReceipt GetReport_FinancialReceipt(VELLENO.Interfaces.Persistence.FinancialReceipt receipt, DataTable dtReceipt)
        {
            crFinancialReceipt rpt = new crFinancialReceipt();
            try
            {
                ((CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.ReportObjects["txtTitle"]).Text = AppConst.KindergardenName;

                ((CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.ReportObjects["txtClassName"]).Text = receipt.Person.Student.ClassName;
                ((CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.ReportObjects["txtStudentName"]).Text = receipt.Person.Student.Name;
                ((CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.ReportObjects["txtTotalSUMValue"]).Text = receipt.TotalSUMValue;
                ((CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.ReportObjects["txtCreateTime"]).Text = receipt.CreateTime;
                ((CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.ReportObjects["txtSerialNumber"]).Text = receipt.SerialNumber;
                ((CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.ReportObjects["txtPayType"]).Text = receipt.PayTypeName;
                ((CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.ReportObjects["txtCreator"]).Text = receipt.Creator;
                ((CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.ReportObjects["txtStudentID"]).Text = receipt.Person.Student.StudentID;

                // Text objects are filled before the data source is bound; a missing object name
                // or a null Person or Student on the receipt throws into the catch below.
                rpt.SetDataSource(dtReceipt);
            }
            catch (Exception ex)
            {
                LogManager.WriteLog(ex);
                // The partly filled report is dropped so the caller sees null and does not print
                // it.
                rpt = null;
            }

            return rpt;
        }

        public static void PrintReport_FinancialReport( DataTable dtReport)
        {
            // Same build-then-print pattern as the receipt, but no printer key is passed to the
            // print helper.
            crFinancialReport rpt = GetReport_FinancialReport(dtReport);
            if (rpt != null)
            {
                //打印报表
                VELLENO.Common.Report.frmSelectPrinter.PrintReport(rpt);
            }
        }

        private static crFinancialReport GetReport_FinancialReport(DataTable dtReport)
        {
            crFinancialReport rpt = new crFinancialReport();
            try
            {
                ((CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.ReportObjects["txtTitle"]).Text = AppConst.KindergardenName;
                // All ten title slots are blanked first, so slots past the source column count
                // show nothing instead of the report's design-time text.
                for (int i = 0; i < 10; i++)
                {
                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.ReportObjects["txtTitle" + (i + 1).ToString()]).Text = string.Empty;
                }
                for (int i = 0; i < dtReport.Columns.Count; i++)
                {
                    // With more than ten source columns, slot ten shows the last column's name and
                    // the columns in between are skipped. For example, 14 columns give titles from
                    // columns 0 to 8, then column 13.
                    if (i == 9)
                    {
                        ((CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.ReportObjects["txtTitle" + (i + 1).ToString()]).Text = dtReport.Columns[dtReport.Columns.Count - 1].ColumnName;
                        break;
                    }
                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.ReportObjects["txtTitle" + (i + 1).ToString()]).Text = dtReport.Columns[i].ColumnName;
                }
                dsFinancialReport.dtFinancialReportDataTable dtData = new dsFinancialReport.dtFinancialReportDataTable();
                for (int i = 0; i < dtReport.Rows.Count; i++)
                {
                    // The new row is appended before it is indexed, so dtData.Rows[i] always lines
                    // up with source row i.
                    dtData.Rows.Add(dtData.NewRow());
                    for (int j = 0; j < dtReport.Columns.Count; j++)
                    {
                        // This mirrors the header rule: value position 9 takes the source's last
                        // column, so values stay under the titles chosen above.
                        if (j == 9)
                        {
                            dtData.Rows[i][j] = GetSpaceValue(dtReport.Rows[i][dtReport.Columns.Count - 1].ToString().Trim());
                            break;
                        }
                        // Each value becomes a trimmed string; DBNull turns into an empty string
                        // and then into a single space.
                        dtData.Rows[i][j] = GetSpaceValue(dtReport.Rows[i][j].ToString().Trim());
                    }
                }
               
                rpt.SetDataSource(dtData);
            }
            catch (Exception ex)
            {
                LogManager.WriteLog(ex);
                rpt = null;
            }

            return rpt;
        }

        private static string GetSpaceValue(string Value)
        {
            // An empty string, including one that was all whitespace before the caller trimmed it,
            // is returned as a single space; any other string comes back unchanged.
            if (Value == string.Empty)
            {
                return " ";
            }
            else
            {
                return Value;
            }
        }
    }
}
