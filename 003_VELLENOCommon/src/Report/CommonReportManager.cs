/*
 * Prints or previews Crystal Reports documents and turns a Base64 photo into a one-row table for a
 * report. Paper names become printer-specific paper IDs through a per-printer cache that
 * PaperSizeGetter fills on demand.
 */
using System;
using System.Collections.Generic;
using CrystalDecisions.CrystalReports.Engine;

namespace VELLENO.Common.Report
{
    public class CommonReportManager
    {
        public static void Print(ReportClass rpt, string PrinterName)
        {
            Print(rpt, PrinterName, string.Empty);
        }
        /// <summary>
        /// An empty PaperName keeps the report's own paper size, and a name the printer does not
        /// list sets PaperSize to 0. PrintToPrinter(1, true, 0, 0) prints one collated copy of all
        /// pages.
        /// </summary>
        public static void Print(ReportClass rpt, string PrinterName, string PaperName)
        {
            if (rpt == null)
            {
                return;
            }
            rpt.PrintOptions.PrinterName = PrinterName;
            if (PaperName != string.Empty)
            {
                int index = GetPaperIndex(PrinterName, PaperName);
                if (index != -1)
                {
                    rpt.PrintOptions.PaperSize = (CrystalDecisions.Shared.PaperSize)index;
                }
                else
                {
                    rpt.PrintOptions.PaperSize = 0;
                }
            }
            rpt.PrintToPrinter(1, true, 0, 0);

        }
        public static void Preview(ReportClass rpt)
        {
            if (rpt == null)
            {
                return;
            }
            frmReportViewer f = new frmReportViewer(rpt);
            f.ShowDialog();
        }

        /// <summary>
        /// Convert.FromBase64String throws FormatException on invalid input; otherwise the decoded
        /// bytes become the single row's first value.
        /// </summary>
        public static System.Data.DataTable GetPhotoTable(string PhotoStream)
        {
            byte[] array = Convert.FromBase64String(PhotoStream);
            ReportSource.dsOnlyPhoto ds = new ReportSource.dsOnlyPhoto();
            ds.Tables[0].Rows.Add(array);
            return ds.Tables[0];
        }

        /// <summary>
        /// Entries are never cleared, so paper changes on a printer show up only when a lookup
        /// misses and that printer is reloaded.
        /// </summary>
        static Dictionary<string, Dictionary<string, int>> PaperSizeCollection = new Dictionary<string, Dictionary<string, int>>();//打印机名称，纸张名称，纸张Index

        /// <summary>
        /// On a miss, the printer's whole list is fetched again and replaces the cached one before
        /// a second lookup. A name the printer does not have triggers this fetch on every call.
        /// </summary>
        private static int GetPaperIndex(string PrinterName, string PaperName)
        {
            int index = GetPaperIndex2(PrinterName, PaperName);
            if (index == -1)
            {
                //未载入相应打印机参数
                PaperSizeCollection[PrinterName] = PaperSizeGetter.Get_PaperSizes(PrinterName);
                index = GetPaperIndex2(PrinterName, PaperName);
            }
            return index;
        }

        /// <summary>
        /// Returns -1 both for a printer that is not cached and for a paper name that is not in its
        /// list.
        /// </summary>
        private static int GetPaperIndex2(string PrinterName, string PaperName)
        {
            if (PaperSizeCollection.ContainsKey(PrinterName))
            {
                if (PaperSizeCollection[PrinterName].ContainsKey(PaperName))
                {
                    return PaperSizeCollection[PrinterName][PaperName];
                }
            }
            return -1;
        }
    }
}
