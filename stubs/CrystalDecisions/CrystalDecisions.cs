// Stand-in for SAP Crystal Reports (CrystalDecisions.*), which no package registry serves and
// whose report renderer is not rebuilt. A report keeps the text objects' texts, the data source
// rows and the print options it is given; the viewer shows them as text and PrintToPrinter
// writes them to a text file of its own in the temp folder (ReportClass.LastPrintedFile).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace CrystalDecisions.Shared
{
    public enum PaperSize
    {
    }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    public class TextObject
    {
        internal string Name;
        public string Text { get; set; }
    }

    /// <summary>
    /// Text objects by name; a name is created on first use.
    /// </summary>
    public class ReportObjects
    {
        internal readonly List<TextObject> Items = new List<TextObject>();

        public TextObject this[string name]
        {
            get
            {
                TextObject item = Items.Find(o => o.Name == name);
                if (item == null)
                {
                    item = new TextObject { Name = name };
                    Items.Add(item);
                }
                return item;
            }
        }
    }

    public class ReportDefinition
    {
        public ReportObjects ReportObjects { get; } = new ReportObjects();
    }

    public class PrintOptions
    {
        public string PrinterName { get; set; }
        public CrystalDecisions.Shared.PaperSize PaperSize { get; set; }
    }

    public class ReportClass
    {
        public static string LastPrintedFile { get; private set; }

        private DataTable data;

        public ReportDefinition ReportDefinition { get; } = new ReportDefinition();
        public PrintOptions PrintOptions { get; } = new PrintOptions();

        public void SetDataSource(DataTable dataTable)
        {
            data = dataTable;
        }

        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            string file = Path.Combine(Path.GetTempPath(), GetType().Name + "-" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + "-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(file, "Printer: " + PrintOptions.PrinterName + "\r\nPaperSize: " + (int)PrintOptions.PaperSize
                + "\r\nCopies: " + nCopies + "\r\n" + ToText(), Encoding.UTF8);
            LastPrintedFile = file;
        }

        /// <summary>
        /// The report as text: "name: text" per text object, then the data rows tab-separated.
        /// </summary>
        internal string ToText()
        {
            StringBuilder sb = new StringBuilder(GetType().Name + "\r\n");
            foreach (TextObject item in ReportDefinition.ReportObjects.Items)
            {
                sb.Append(item.Name + ": " + item.Text + "\r\n");
            }
            if (data != null)
            {
                List<string> cells = new List<string>();
                foreach (DataColumn column in data.Columns) cells.Add(column.ColumnName);
                sb.Append(string.Join("\t", cells) + "\r\n");
                foreach (DataRow row in data.Rows)
                {
                    cells.Clear();
                    foreach (object value in row.ItemArray)
                    {
                        byte[] bytes = value as byte[];
                        cells.Add(bytes != null ? "[" + bytes.Length + " bytes]" : value.ToString());
                    }
                    sb.Append(string.Join("\t", cells) + "\r\n");
                }
            }
            return sb.ToString();
        }
    }
}

namespace CrystalDecisions.Windows.Forms
{
    /// <summary>
    /// Shows the report given as ReportSource as read-only text.
    /// </summary>
    public class CrystalReportViewer : UserControl
    {
        private readonly TextBox view = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };
        private CrystalDecisions.CrystalReports.Engine.ReportClass report;

        public CrystalReportViewer()
        {
            Controls.Add(view);
        }

        public int ActiveViewIndex { get; set; }
        public string SelectionFormula { get; set; }
        public string ViewTimeSelectionFormula { get; set; }

        public CrystalDecisions.CrystalReports.Engine.ReportClass ReportSource
        {
            get { return report; }
            set
            {
                report = value;
                view.Text = value == null ? string.Empty : value.ToText();
            }
        }
    }
}
