/*
 * Builds a children's absence register sheet with NPOI. InitWorkBook sets up the workbook through
 * ExcelBase and widens the columns. GetExcel then writes a merged title, a two-row header and one
 * row per record from the DataSet's first table, and saves it through WriteToFile.
 */
using System.Data;
using NPOI.SS.Util;

namespace DALDEFEN.ClientBiz.ExcelR {
    /// <summary>
    /// Excel相关
    /// </summary>
    class DRAVANIXExcel1 : ExcelBase {
        protected override void InitWorkBook()
        {
            base.InitWorkBook();
            // NPOI widths are in 1/256 of a character, so 4000 is about 15 characters; column 1
            // keeps the default width, and the nine reason columns 3 to 11 get 3000 each.
            sheet.SetColumnWidth(0, 4000);
            sheet.SetColumnWidth(2, 3700);
            int width = 3000;
            sheet.SetColumnWidth(3, width);
            sheet.SetColumnWidth(4, width);
            sheet.SetColumnWidth(5, width);
            sheet.SetColumnWidth(6, width);
            sheet.SetColumnWidth(7, width);
            sheet.SetColumnWidth(8, width);
            sheet.SetColumnWidth(9, width);
            sheet.SetColumnWidth(10, width);
            sheet.SetColumnWidth(11, width);
        }

        /// <summary>
        /// 获取幼儿缺勤登记Excel
        /// </summary>
        /// <param name="ds">缺勤信息</param>
        /// <param name="FileName">文件名</param>
        public override void GetExcel(DataSet ds, string FileName)
        {
            InitWorkBook();
            SetContent("幼儿缺勤登记表", new CellRangeAddress(0, 0, 0, 11));
            SetContent("日期", new CellRangeAddress(1, 2, 0, 0));
            SetContent("班级", new CellRangeAddress(1, 2, 1, 1));
            SetContent("缺勤幼儿姓名", new CellRangeAddress(1, 2, 2, 2));
            // The header spans rows 1 and 2: the first three columns are merged vertically, while
            // the reason heading covers columns 3 to 11 in row 1, with one label per column in row
            // 2.
            SetContent("幼儿缺勤原因", new CellRangeAddress(1, 1, 3, 11));
            SetContent("发热R", new CellRangeAddress(2, 2, 3, 3), "10");
            SetContent("咳嗽K", new CellRangeAddress(2, 2, 4, 4), "10");
            SetContent("咽痛T", new CellRangeAddress(2, 2, 5, 5), "10");
            SetContent("腹泻X", new CellRangeAddress(2, 2, 6, 6), "10");
            SetContent("扁挑体肿大B", new CellRangeAddress(2, 2, 7, 7), "10");
            SetContent("皮疹P", new CellRangeAddress(2, 2, 8, 8), "10");
            SetContent("淋巴结肿大L", new CellRangeAddress(2, 2, 9, 9), "10");
            SetContent("外伤S", new CellRangeAddress(2, 2, 10, 10), "10");
            SetContent("外出C", new CellRangeAddress(2, 2, 11, 11), "10");
            // Data starts at row 3, below the header, so record i lands on row i + 3; two records
            // fill rows 3 and 4, and an empty table yields only the header.
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                SetContent(ds.Tables[0].Rows[i]["CheckDate"].ToString().Trim(), new CellRangeAddress(i + 3, i + 3, 0, 0));
                SetContent(ds.Tables[0].Rows[i]["ClassName"].ToString().Trim(), new CellRangeAddress(i + 3, i + 3, 1, 1));
                SetContent(ds.Tables[0].Rows[i]["StudentName"].ToString().Trim(), new CellRangeAddress(i + 3, i + 3, 2, 2));
                for (int j = 3; j < 12; j++)
                {
                    // Reason columns are written blank so each data row fills columns 0 to 11.
                    SetContent("", new CellRangeAddress(i + 3, i + 3, j, j));
                }
            }
            WriteToFile(FileName);
        }
    }
}
