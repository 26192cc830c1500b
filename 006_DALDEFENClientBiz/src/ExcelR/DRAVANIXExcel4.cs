/*
 * Builds the daily attendance sheet per class for one month. The year and month in the title come
 * from the first row of the second table. Columns 1–31 are the days and column 32 the total. Each
 * row of the first table fills columns 0–32 of one sheet row, starting at row 2.
 */
using System;

using NPOI.HSSF.UserModel;
using NPOI.SS.Util;
using NPOI.SS.UserModel;
using NPOI.HPSF;
using System.Data;
using VELLENO.Common;

namespace DALDEFEN.ClientBiz.ExcelR
{
    class DRAVANIXExcel4 : ExcelBase
    {
        protected override void InitWorkBook()
        {
            base.InitWorkBook();

            // Only the day columns 1–31 are narrowed; columns 0 and 32 keep the default width.
            for (int i = 1; i < 32; i++)
            {
                sheet.SetColumnWidth(i, 1450);
            }
        }

        public override void GetExcel(DataSet ds, string FileName)
        {
            InitWorkBook();

            SetContent(ds.Tables[1].Rows[0]["Year"].ToString().Trim() + "年（" + ds.Tables[1].Rows[0]["Month"].ToString().Trim() + "月）各班级每日出勤表", new CellRangeAddress(0, 0, 0, 32));
            SetContent("", new CellRangeAddress(1, 1, 0, 0));
            for (int i = 1; i < 32; i++)//日期数
            {
                SetContent((i).ToString() + "日", new CellRangeAddress(1, 1, i, i));
            }
            SetContent("总计", new CellRangeAddress(1, 1, 32, 32));
            // Each source row needs at least 33 columns, because indexes 0–32 are read.
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                for (int j = 0; j < 33; j++)
                {
                    SetContent(ds.Tables[0].Rows[i][j].ToString().Trim(), new CellRangeAddress(i + 2, i + 2, j, j), "12");
                }
            }


            WriteToFile(FileName);
        }
    }
}
