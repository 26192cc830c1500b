/*
 * Builds the monthly staff attendance report. Rows 1–2 form a two-level header: department, name,
 * the summary columns and remarks each span both rows. The month label spans columns 2–32 in row
 * 1, with day numbers 1–31 below it in row 2. Data starts at row 3 and reads 41 columns from each
 * row of the first table. The month label comes from the first cell of the second table.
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
    class DRAVANIXExcel5 : ExcelBase
    {
        protected override void InitWorkBook()
        {
            base.InitWorkBook();

            // Columns 2–32 hold one day each and are kept narrow; column 40, the remarks, is
            // widened.
            for (int i = 2; i < 33; i++)
            {
                sheet.SetColumnWidth(i, 750);
            }
            sheet.SetColumnWidth(40, 5000);
        }

        public override void GetExcel(DataSet ds, string FileName)
        {
            InitWorkBook();

            SetContent("教职工考勤月报表", new CellRangeAddress(0, 0, 0, 40));
            SetContent("部门", new CellRangeAddress(1, 2, 0, 0));
            SetContent("姓名", new CellRangeAddress(1, 2, 1, 1));
            SetContent(ds.Tables[1].Rows[0][0].ToString().Trim() + "月", new CellRangeAddress(1, 1, 2, 32));
            for (int i = 1; i < 32; i++)//日期数
            {
                // Day i goes to column i + 1, because columns 0 and 1 hold department and name;
                // for example, day 31 lands in column 32.
                SetContent((i).ToString(), new CellRangeAddress(2, 2, i + 1, i + 1));
            }
            // The summary headers in columns 33–40 use font size 8, probably so the longer labels
            // fit.
            SetContent("应出勤天数", new CellRangeAddress(1, 2, 33, 33), "8");
            SetContent("完整出勤", new CellRangeAddress(1, 2, 34, 34), "8");
            SetContent("迟到", new CellRangeAddress(1, 2, 35, 35), "8");
            SetContent("早退", new CellRangeAddress(1, 2, 36, 36), "8");
            SetContent("上班未打卡", new CellRangeAddress(1, 2, 37, 37), "8");
            SetContent("下班未打卡", new CellRangeAddress(1, 2, 38, 38), "8");
            SetContent("缺勤", new CellRangeAddress(1, 2, 39, 39), "8");
            SetContent("备注", new CellRangeAddress(1, 2, 40, 40), "8");
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                // Department and name use size 10, the day and count cells 2–39 use size 12, and
                // remarks in column 40 use size 8.
                SetContent(ds.Tables[0].Rows[i][0].ToString().Trim(), new CellRangeAddress(i + 3, i + 3, 0, 0), "10");
                SetContent(ds.Tables[0].Rows[i][1].ToString().Trim(), new CellRangeAddress(i + 3, i + 3, 1, 1), "10");
                for (int j = 2; j < 40; j++)
                {
                    SetContent(ds.Tables[0].Rows[i][j].ToString().Trim(), new CellRangeAddress(i + 3, i + 3, j, j), "12");
                }
                SetContent(ds.Tables[0].Rows[i][40].ToString().Trim(), new CellRangeAddress(i + 3, i + 3, 40, 40), "8");
            }


            WriteToFile(FileName);
        }
    }
}
