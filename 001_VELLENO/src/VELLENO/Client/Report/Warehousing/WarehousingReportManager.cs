/*
 * Prints stock-in and stock-out slips through one shared fill routine. Each public method creates
 * its own report type and passes it to GetReport. GetReport writes the kindergarten name and the
 * Stocking header into named text objects and binds the detail table. A filled report goes to the
 * printer selection form; any failure while filling is logged and yields null, so nothing is
 * printed.
 */
using System;
using System.Data;
using VELLENO.Common;
using VELLENO.Common.Report;
using VELLENO.Interfaces.Persistence;
using CrystalDecisions.CrystalReports.Engine;

namespace VELLENO.Client.Report.Warehousing
{
    /// <summary>
    /// Fills the stock-in and stock-out slips (header from the Stocking, one detail row per line:
    /// GoodsName, GoodsOrigin, Value, QTY, Unit, SUMValue, Memo) and hands them to the printer
    /// selection form.
    /// </summary>
    class WarehousingReportManager
    {
        /// <summary>
        /// 打印入库单
        /// </summary>
        public static void PrintReport_StockIn(Stocking stock, DataTable dtStock)
        {
            ReportClass report = GetReport(new crStockIn(), stock, dtStock);
            if (report != null)
            {
                frmSelectPrinter.PrintReport(report);
            }
        }

        /// <summary>
        /// 打印出库单
        /// </summary>
        public static void PrintReport_StockOut(Stocking stock, DataTable dtStock)
        {
            ReportClass report = GetReport(new crStockOut(), stock, dtStock);
            if (report != null)
            {
                frmSelectPrinter.PrintReport(report);
            }
        }

        /// <summary>
        /// Accepts any ReportClass, so both slip layouts must carry text objects with all six of
        /// these names; if one is missing, the cast or the assignment throws and the slip is
        /// dropped.
        /// </summary>
        private static ReportClass GetReport(ReportClass report, Stocking stock, DataTable dtStock)
        {
            try
            {
                ((TextObject)report.ReportDefinition.ReportObjects["txtTitle"]).Text = AppConst.KindergardenName;
                ((TextObject)report.ReportDefinition.ReportObjects["txtSerialNumber"]).Text = stock.SerialNumber;
                ((TextObject)report.ReportDefinition.ReportObjects["txtInvoiceType"]).Text = stock.InvoiceTypeName;
                ((TextObject)report.ReportDefinition.ReportObjects["txtCreateTime"]).Text = stock.CreateTime;
                ((TextObject)report.ReportDefinition.ReportObjects["txtCreator"]).Text = stock.Creator;
                ((TextObject)report.ReportDefinition.ReportObjects["txtTotalSUMValue"]).Text = stock.TotalSUMValue;
                // The detail rows are bound only after all header texts are set.
                report.SetDataSource(dtStock);
            }
            catch (Exception ex)
            {
                LogManager.WriteLog(ex);
                // Null is the only failure signal; the caller checks for it and skips printing.
                report = null;
            }
            return report;
        }
    }
}
