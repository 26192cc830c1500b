/*
 * Maximised form that shows a Crystal Reports report in its docked viewer.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using VELLENO.Common.CommonForm;

namespace VELLENO.Common.Report
{
    public partial class frmReportViewer : BaseForm
    {
        public frmReportViewer()
        {
            InitializeComponent();
        }

        public frmReportViewer(CrystalDecisions.CrystalReports.Engine.ReportClass report)
        {
            InitializeComponent();
            this.crReport = report;
        }

        CrystalDecisions.CrystalReports.Engine.ReportClass crReport = null;

        /// <summary>
        /// The report given to the constructor is attached only when the form loads; with the
        /// parameterless constructor the viewer stays empty.
        /// </summary>
        private void frmReportViewer_Load(object sender, EventArgs e)
        {
            if (crReport != null)
            {
                this.crvViewer.ReportSource = crReport;
            }
        }
    }
}
