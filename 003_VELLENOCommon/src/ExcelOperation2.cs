/*
 * Exports a DataTable to an .xls workbook through the NPOI-based ExcelBase: a header row of column
 * names, then one row for each data row. ExcelExportByDialog asks for the target path first and
 * writes nothing if the dialog is cancelled.
 */
using System;
using System.Windows.Forms;
using System.Data;
using NPOI.HSSF.UserModel;
namespace VELLENO.Common
{
    public class ExcelOperation2 : Excel.ExcelBase
    {
        public static void ExcelExportByDialog(DataTable dt, string PreFileName)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = @"Execl files (*.xls)|*.xls";
            dialog.FilterIndex = 0;
            dialog.RestoreDirectory = true;
            dialog.CreatePrompt = true;
            dialog.Title = @"保存为Excel文件";
            // The suggested file name is the prefix followed by the current date and time to the
            // minute.
            dialog.FileName = PreFileName + DateTime.Now.ToString("_yyyy-MM-dd_HHmm");
            string path;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                path = dialog.FileName;
                ExcelOperation2 excel = new ExcelOperation2();
                excel.ExcelExport(dt, path);
                MsgManager.Show("导出完成");
            }
        }

        protected override void InitWorkBook()
        {
            base.InitWorkBook();
        }
        /// <summary>
        /// Column names go in sheet row 0 and data row i goes in sheet row i+1. Every value is
        /// written as trimmed ToString text, so numbers and dates become strings and DBNull becomes
        /// an empty cell.
        /// </summary>
        public override void ExcelExport(DataTable dt, string FileName)
        {

            InitWorkBook();

            int i;
            for (i = 0; i < dt.Columns.Count; i++)
            {
                // NPOI widths are in 1/256 of a character, so 4500 is roughly 17.6 characters.
                sheet.SetColumnWidth(i, 4500);
                SetContent(dt.Columns[i].ColumnName, new NPOI.SS.Util.CellRangeAddress(0, 0, i, i));
            }
            for (i = 0; i < dt.Rows.Count; i++)
            {
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    SetContent(dt.Rows[i][j].ToString().Trim(), new NPOI.SS.Util.CellRangeAddress(i + 1, i + 1, j, j));
                }
            }

            WriteToFile(FileName);

        }
    }
}
