/*
 * Writes a student and parent contact list to an Excel file through the ExcelBase helpers. Six
 * header labels go into row 0, and each row of the DataSet's first table fills the next sheet row,
 * one cell per column.
 */
using NPOI.SS.Util;
using System;
using System.Data;

namespace DALDEFEN.ClientBiz.ExcelR
{
    class excelStudent2 : ExcelBase
    {
        protected override void InitWorkBook()
        {
            base.InitWorkBook();
            // NPOI column widths are in 1/256 of a character, so 5000 is about 19 characters.
            for (int i = 0; i < 6; i++)
            {
                sheet.SetColumnWidth(i, 5000);
            }
        }

        public override void GetExcel(DataSet ds, string FileName)
        {
            InitWorkBook();

            SetContent("所属班级", new CellRangeAddress(0, 0, 0, 0));
            SetContent("幼儿姓名", new CellRangeAddress(0, 0, 1, 1));
            SetContent("出生日期", new CellRangeAddress(0, 0, 2, 2));
            SetContent("家长姓名", new CellRangeAddress(0, 0, 3, 3));
            SetContent("手机号", new CellRangeAddress(0, 0, 4, 4));
            SetContent("亲属关系", new CellRangeAddress(0, 0, 5, 5));

            int index = 1;
            // Only the first six columns of each row are read, in order, so the table needs at
            // least six; cell text is trimmed.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                for (int iindex = 0; iindex < 6; iindex++)
                {
                    SetContent(dr[iindex].ToString().Trim(), new CellRangeAddress(index, index, iindex, iindex));
                }
                index++;
            }
            WriteToFile(FileName);

        }
    }
}
