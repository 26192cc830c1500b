/*
 * Dialog that lets the user pick an installed printer and then preview or print a list of Crystal
 * reports. The static PrintReport overloads all funnel into the list-and-paper version, which
 * builds the form and shows it modally. On load the combo is filled with a placeholder entry
 * followed by the installed printers and the last chosen index is restored; Print then sends every
 * report to the chosen printer through CommonReportManager.
 */
using CrystalDecisions.CrystalReports.Engine;
using VELLENO.Common.CommonForm;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VELLENO.Common.Report
{
    /// <summary>
    /// 为了访问打印机，必须选打印机并设置纸张
    /// </summary>
    public partial class frmSelectPrinter : BaseForm
    {
        /// <summary>
        /// 最近一次选择的打印机编号
        /// </summary>
        static int LastSelectedIndex = 0;

        private string PaperName = string.Empty;
        public frmSelectPrinter(List<ReportClass> ReportList, string PaperName)
        {
            InitializeComponent();

            this.ReportList = ReportList;
            this.PaperName = PaperName;
        }

        List<ReportClass> ReportList = null;

        private void frmSelectPrinter_Load(object sender, EventArgs e)
        {
            #region 得到系统打印机
            // Index 0 is this placeholder, which btnPrint_Click treats as no printer chosen and
            // does nothing for.
            cmbPrinterList.Items.Add("-- 无 --");
            foreach (var printer in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                cmbPrinterList.Items.Add(printer.ToString());
            }

            // LastSelectedIndex is static, so it carries over to later dialogs in the same
            // process; it is a position, not a name, so it relies on the installed printers
            // keeping their order.
            cmbPrinterList.SelectedIndex = LastSelectedIndex;
            #endregion
        }


        /// <summary>
        /// 选择打印机并打印报表
        /// </summary>
        /// <param name="ReportList">报表列表</param>
        /// <param name="PaperName">纸张名称，可为空</param>
        public static void PrintReport(List<ReportClass> ReportList, string PaperName)
        {
            frmSelectPrinter frm = new frmSelectPrinter(ReportList, PaperName);
            frm.ShowDialog();
        }
        public static void PrintReport(List<ReportClass> ReportList)
        {
            PrintReport(ReportList, string.Empty);
        }
        public static void PrintReport(ReportClass Report)
        {
            PrintReport(Report, string.Empty);
        }
        public static void PrintReport(ReportClass Report, string PaperName)
        {
            PrintReport(new List<ReportClass>(new ReportClass[] { Report }), PaperName);
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Only the first report is previewed, and the printer choice plays no part; an
                // empty list throws and is reported through MsgManager.OnError.
                CommonReportManager.Preview(ReportList[0]);
            }
            catch (Exception ee)
            {
                MsgManager.OnError(ee);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Disabled during the loop so a second click cannot start another print run;
                // finally re-enables it even when printing fails.
                btnPrint.Enabled = false;
                if (cmbPrinterList.SelectedIndex != 0)
                {
                    string PrinterName = cmbPrinterList.Text;
                    // Remembered before printing starts, so it is kept even if a report then
                    // fails.
                    LastSelectedIndex = cmbPrinterList.SelectedIndex;
                    foreach (ReportClass Report in ReportList)
                    {
                        CommonReportManager.Print(Report, PrinterName, PaperName);
                    }
                    // Shown only after all reports were sent; an exception part-way leaves earlier
                    // reports printed and skips the rest.
                    MsgManager.Show("打印完成");
                }
            }
            catch (Exception ee)
            {
                MsgManager.OnError(ee);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                btnPrint.Enabled = true;
            }
        }
    }
}
