/*
 * Builds a one-sheet workbook of monthly attendance counts per class and writes it to FileName.
 * Row 0 holds the merged title over columns 0–12, and row 1 holds a blank corner and the months
 * 1–12. Each row of the first table becomes a sheet row starting at row 2, and each source row
 * must have at least 13 columns.
 */
using System;

using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.Util;
using NPOI.SS.UserModel;
using NPOI.HPSF;
using System.Data;

namespace DALDEFEN.ClientBiz.ExcelR
{
    class DRAVANIXExcel3 : ExcelBase
    {
        protected override void InitWorkBook()
        {
            base.InitWorkBook();
        }

        public override void GetExcel(DataSet ds, string FileName)
        {
            InitWorkBook();

            DataTable dt = ds.Tables[0];


            SetContent("全园各班级每月出勤人数统计", new CellRangeAddress(0, 0, 0, 12));
            SetContent("", new CellRangeAddress(1, 1, 0, 0));
            for (int i = 1; i < 13; i++)//日期数
            {
                SetContent((i).ToString() + "月", new CellRangeAddress(1, 1, i, i));
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                for (int j = 0; j < 13; j++)
                {
                    // Source row i goes to sheet row i + 2, under the two header rows; for
                    // example, table row 0 fills sheet row 2, columns 0–12.
                    SetContent(dt.Rows[i][j].ToString().Trim(), new CellRangeAddress(i + 2, i + 2, j, j), "12");
                }
            }


            WriteToFile(FileName);
        }
    }
}
