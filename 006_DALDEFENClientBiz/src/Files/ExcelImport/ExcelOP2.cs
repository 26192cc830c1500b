/*
 * Loads the first worksheet of an Excel file into a DataTable of strings. Row 0 only sets how many
 * columns exist, each named by its index, and its cell values are not copied. Each later row
 * becomes one data row of trimmed text. A sheet whose last row index is 0 or less returns null.
 */
using System;
using System.Data;
using ExcelLibrary;
using ExcelLibrary.SpreadSheet;

namespace DALDEFEN.ClientBiz.Files.ExcelImport
{
    internal class ExcelOP2
    {
        public static DataTable GetExcelData(string excelFilePath)
        {
            var workbook = Workbook.Load(excelFilePath);
            var sheet = workbook.Worksheets[0];
            if (sheet.Cells.LastRowIndex <= 0)
            {
                return null;
            }

            DataTable dt = new DataTable();
            var firstRow = sheet.Cells.GetRow(0);

            for (int i = firstRow.FirstColIndex; i <= firstRow.LastColIndex; i++)
            {
                dt.Columns.Add(i.ToString());
            }

            Row rowTemp;
            DataRow drNew;
            for (int R = 1; R <= sheet.Cells.LastRowIndex; R++)
            {
                rowTemp = sheet.Cells.GetRow(R);
                drNew = dt.NewRow();

                for (int i = rowTemp.FirstColIndex; i <= rowTemp.LastColIndex; i++)
                {
                    drNew[i] = rowTemp.GetCell(i).StringValue.Trim();
                }

                dt.Rows.Add(drNew);
            }

            return dt;
        }
    }
}
