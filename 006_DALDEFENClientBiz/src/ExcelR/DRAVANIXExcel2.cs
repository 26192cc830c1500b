/*
 * Builds a monthly class attendance and fee sign-in sheet with NPOI on top of ExcelBase. The title
 * comes from the first row of the second table, and each row of the first table becomes one
 * student row. Fixed notes and a signature line close the sheet. GetExcel calls InitWorkBook first
 * because it prepares the sheet and widths that every later SetContent call writes into, and
 * WriteToFile saves the result.
 */
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using System;
using System.Data;
namespace DALDEFEN.ClientBiz.ExcelR
{
    class DRAVANIXExcel2:ExcelBase
    {
        protected override void InitWorkBook()
        {
            base.InitWorkBook();
            sheet.SetColumnWidth(1, 3700);
            sheet.SetColumnWidth(33, (int)(1600));
            sheet.SetColumnWidth(34, (int)(3000));
            sheet.SetColumnWidth(35, (int)(3000));
            // Columns 2 to 32 are the 31 day columns, each 750 wide. Column 0 keeps the default
            // width.
            for (int i = 2; i < 33; i++)
            {
                sheet.SetColumnWidth(i, (int)(750));
            }
        }
        public override void  GetExcel(DataSet ds, string FileName)
        {
 	        InitWorkBook();
            // Reads ClassName, Year and Month from the first row of the second table, so that
            // table must have at least one row.
            SetContent("幼儿园" + ds.Tables[1].Rows[0]["ClassName"].ToString().Trim() + ds.Tables[1].Rows[0]["Year"].ToString().Trim() + "年" + ds.Tables[1].Rows[0]["Month"].ToString().Trim() + "月幼儿点名收费登记表", new CellRangeAddress(0, 0, 0, 35), "18");
            SetContent("学号", new CellRangeAddress(1, 2, 0, 0));
            SetContent("姓名", new CellRangeAddress(1, 2, 1, 1));
            SetContent("考    勤", new CellRangeAddress(1, 1, 2, 32));
            // Day numbers 1 to 31 go to columns 2 to 32, so day d sits in column d+1.
            for (int i = 1; i < 32; i++)
            {
                SetContent(i.ToString(), new CellRangeAddress(2, 2, i+1, i+1));
            }
            SetContent("实到天数", new CellRangeAddress(1, 2, 33, 33), "12", true);
            SetContent("家长签字", new CellRangeAddress(1, 2, 34, 34));
            SetContent("备注", new CellRangeAddress(1, 2, 35, 35));
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                for (int j = 0; j < 34; j++)
                {
                    // Copies columns 0 to 33 of each data row one-to-one: number, name, 31 days
                    // and the day count. The first table therefore needs at least 34 columns.
                    SetContent(ds.Tables[0].Rows[i][j].ToString().Trim(), new CellRangeAddress(i + 3, i + 3, j, j));
                }
                SetContent("", new CellRangeAddress(i + 3, i + 3, 34, 34));
                SetContent("", new CellRangeAddress(i + 3, i + 3, 35, 35));
            }
            string s = "说明： 一.须用碳素笔填写。         二.不得涂改，字迹整洁。      三.班长、年级组长签名后于每月最后一天的下午4:00之前交于财务室。\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\r\n       四.幼儿学号不得私自变动，新生入园学号应填入空缺学号，如无空缺学号应向后按顺序排序，并备注。\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\r\n       五.幼儿如有退园、调班情况，应备注。       六.少数民族学生姓名应全部填写，不得省略。\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\r\n       七.各班应按照幼儿实际出勤天数录入考勤表，有特殊情况的应予说明。\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\r\n";
            // The notes and signature rows follow the data. With 25 students, data fills rows 3 to
            // 27, the notes go in row 28 at 80 points high, and the signatures in row 29.
            SetContent(s, new CellRangeAddress(ds.Tables[0].Rows.Count + 3, ds.Tables[0].Rows.Count + 3, 0,35), "12", true);
            sheet.GetRow(ds.Tables[0].Rows.Count + 3).HeightInPoints = 80;
            string s1 = "班长签名：                                       年级组长签名：                                    日期：  ";
            SetContent(s1, new CellRangeAddress(ds.Tables[0].Rows.Count + 4, ds.Tables[0].Rows.Count + 4, 0, 35));
            WriteToFile(FileName);
        }
    }
}
