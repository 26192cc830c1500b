/*
 * Writes the first table of a DataSet to a spreadsheet file with one fixed header row of 31
 * columns. The columns are the child's name, class, enrollment number, full or day care, sex,
 * birth date and address, followed by four identical parent blocks A to D of name, sex,
 * relationship, card number, phone and ID number. GetExcel sets up the workbook, writes the
 * headers in row 0, copies each data row below them cell by cell, and then saves through the base
 * class.
 */
namespace DALDEFEN.ClientBiz.ExcelR
{
    using NPOI.SS.Util;
    using System;
    using System.Data;

    internal class excelStudent : ExcelBase
    {
        protected override void InitWorkBook()
        {
            // The base call must come first because it provides the sheet that the width calls
            // use. A width of 0x1388 is 5000 in NPOI's 1/256-character units, about 19 characters,
            // and the loop applies it to columns 0 through 32.
            base.InitWorkBook();
            for (int i = 0; i < 0x21; i++)
            {
                this.sheet.SetColumnWidth(i, 0x1388);
            }
            this.sheet.SetColumnWidth(40, 0x1388);
        }

        public override void GetExcel(DataSet ds, string FileName)
        {
            this.InitWorkBook();
            base.SetContent("幼儿姓名", new CellRangeAddress(0, 0, 0, 0));
            base.SetContent("所属班级", new CellRangeAddress(0, 0, 1, 1));
            base.SetContent("学籍号", new CellRangeAddress(0, 0, 2, 2));
            base.SetContent("全/日托", new CellRangeAddress(0, 0, 3, 3));
            base.SetContent("性别", new CellRangeAddress(0, 0, 4, 4));
            base.SetContent("出生日期", new CellRangeAddress(0, 0, 5, 5));
            base.SetContent("家庭住址", new CellRangeAddress(0, 0, 6, 6));
            base.SetContent("家长姓名A", new CellRangeAddress(0, 0, 7, 7));
            base.SetContent("性别", new CellRangeAddress(0, 0, 8, 8));
            base.SetContent("亲属关系", new CellRangeAddress(0, 0, 9, 9));
            base.SetContent("卡号", new CellRangeAddress(0, 0, 10, 10));
            base.SetContent("手机号", new CellRangeAddress(0, 0, 11, 11));
            base.SetContent("身份证号", new CellRangeAddress(0, 0, 12, 12));
            base.SetContent("家长姓名B", new CellRangeAddress(0, 0, 13, 13));
            base.SetContent("性别", new CellRangeAddress(0, 0, 14, 14));
            base.SetContent("亲属关系", new CellRangeAddress(0, 0, 15, 15));
            base.SetContent("卡号", new CellRangeAddress(0, 0, 0x10, 0x10));
            base.SetContent("手机号", new CellRangeAddress(0, 0, 0x11, 0x11));
            base.SetContent("身份证号", new CellRangeAddress(0, 0, 0x12, 0x12));
            base.SetContent("家长姓名C", new CellRangeAddress(0, 0, 0x13, 0x13));
            base.SetContent("性别", new CellRangeAddress(0, 0, 20, 20));
            base.SetContent("亲属关系", new CellRangeAddress(0, 0, 0x15, 0x15));
            base.SetContent("卡号", new CellRangeAddress(0, 0, 0x16, 0x16));
            base.SetContent("手机号", new CellRangeAddress(0, 0, 0x17, 0x17));
            base.SetContent("身份证号", new CellRangeAddress(0, 0, 0x18, 0x18));
            base.SetContent("家长姓名D", new CellRangeAddress(0, 0, 0x19, 0x19));
            base.SetContent("性别", new CellRangeAddress(0, 0, 0x1a, 0x1a));
            base.SetContent("亲属关系", new CellRangeAddress(0, 0, 0x1b, 0x1b));
            base.SetContent("卡号", new CellRangeAddress(0, 0, 0x1c, 0x1c));
            base.SetContent("手机号", new CellRangeAddress(0, 0, 0x1d, 0x1d));
            base.SetContent("身份证号", new CellRangeAddress(0, 0, 0x1e, 0x1e));
            // Data starts at row 1 because row 0 holds the headers, so a table with no rows gives
            // a file with headers only.
            int row = 1;
            foreach (DataRow row2 in ds.Tables[0].Rows)
            {
                // Exactly 31 cells (0x1f) are copied, matching header columns 0 to 30. The source
                // table must therefore have at least 31 columns in that order, or the indexer
                // throws. A DBNull cell becomes an empty string.
                for (int i = 0; i < 0x1f; i++)
                {
                    base.SetContent(row2[i].ToString().Trim(), new CellRangeAddress(row, row, i, i));
                }
                row++;
            }
            base.WriteToFile(FileName);
        }
    }
}
