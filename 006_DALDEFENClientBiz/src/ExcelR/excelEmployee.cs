/*
 * Exports an employee list: a header row of six fields in row 0, then one sheet row per row of the
 * first table, from row 1. Each row supplies its first six columns in order. Columns 0–32 and 40
 * are set wide.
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
    class excelEmployee : ExcelBase
    {
        protected override void InitWorkBook()
        {
            base.InitWorkBook();

            for (int i = 0; i < 33; i++)
            {
                sheet.SetColumnWidth(i, 5000);
            }
            sheet.SetColumnWidth(40, 5000);
        }

        public override void GetExcel(DataSet ds, string FileName)
        {
            InitWorkBook();

            SetContent("员工姓名", new CellRangeAddress(0, 0, 0, 0));
            SetContent("卡号", new CellRangeAddress(0, 0, 1, 1));
            SetContent("手机号", new CellRangeAddress(0, 0, 2, 2));
            SetContent("性别", new CellRangeAddress(0, 0, 3, 3));
            SetContent("部门", new CellRangeAddress(0, 0, 4, 4));
            SetContent("家庭住址", new CellRangeAddress(0, 0, 5, 5));
           
            // i tracks the sheet row and starts at 1 because row 0 holds the headers; the third
            // table row lands in sheet row 3.
            int i = 1;
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                for (int j = 0; j < 6; j++)
                {
                    SetContent(row[j].ToString().Trim(), new CellRangeAddress(i, i, j, j), "12");
                }
                i++;
            }


            WriteToFile(FileName);
        }
    }
}
