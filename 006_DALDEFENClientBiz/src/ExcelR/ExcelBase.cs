using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

using NPOI.HSSF.UserModel;
using System.IO;
using NPOI.SS.Util;
using NPOI.SS.UserModel;
using NPOI.HPSF;

namespace DALDEFEN.ClientBiz.ExcelR
{
    /// <summary>
    /// Base for the Excel exports: one workbook with a single sheet "Sheet1", and one centred
    /// base cell style from which each font size and wrap setting gets its own cell style.
    /// </summary>
    class ExcelBase
    {
        protected HSSFWorkbook hssfworkbook;
        protected ISheet sheet;
        private ICellStyle style;
        private IFont font12;
        private Dictionary<string, ICellStyle> styles;

        /// <summary>
        /// Must run before any SetContent or WriteToFile call, since it creates the workbook,
        /// sheet, style and the 12-point font. Calling it again starts a fresh workbook.
        /// </summary>
        protected virtual void InitWorkBook()
        {
            hssfworkbook = new HSSFWorkbook();
            DocumentSummaryInformation dsi = PropertySetFactory.CreateDocumentSummaryInformation();
            dsi.Company = "Drarerex";
            hssfworkbook.DocumentSummaryInformation = dsi;

            SummaryInformation si = PropertySetFactory.CreateSummaryInformation();
            si.Subject = "Drarerex Excel";
            hssfworkbook.SummaryInformation = si;

            sheet = hssfworkbook.CreateSheet("Sheet1");
            style = hssfworkbook.CreateCellStyle(); // 定义一个style对象的样式
            styles = new Dictionary<string, ICellStyle>();

            style.VerticalAlignment = VerticalAlignment.Center;  // 上下居中
            style.Alignment = HorizontalAlignment.Center;   // 左右居中
            font12 = hssfworkbook.CreateFont();
            font12.FontName = "宋体";   // 设置字体为宋体
            // FontHeight is in twentieths of a point, so 12 * 20 = 240 gives a 12-point font.
            font12.FontHeight = 12 * 20;    // 设置字体的大小
        }

        // 设置Row 和 Style
        private void SetStyle_Font(ICell cell, string Font, bool Wraped)   // "12" "8"  "10"   "18"
        {
            string key = Font + "|" + Wraped;
            ICellStyle cellStyle;
            if (styles.TryGetValue(key, out cellStyle))
            {
                cell.CellStyle = cellStyle;
                return;
            }

            // Size "12" reuses the cached font; any other size creates one new font object in the
            // workbook per size and wrap setting.
            IFont font = font12;
            if (Font != "12")
            {
                font = hssfworkbook.CreateFont();
                font.FontName = "宋体";

                switch (Font)
                {
                    case "12":
                        font.FontHeight = 12 * 20;
                        break;
                    case "10":
                        font.FontHeight = 10 * 20;
                        break;
                    case "18":
                        font.FontHeight = 18 * 20;
                        break;
                    case "8":
                        font.FontHeight = 8 * 20;
                        break;
                    default:
                        font.FontHeight = 12 * 20;
                        break;

                }
            }

            // Each font size and wrap setting gets its own style, copied from the shared centred
            // style, so cells styled earlier keep their own look.
            cellStyle = hssfworkbook.CreateCellStyle();
            cellStyle.CloneStyleFrom(style);
            cellStyle.WrapText = Wraped;
            cellStyle.SetFont(font);
            styles[key] = cellStyle;
            cell.CellStyle = cellStyle;
        }

        // 设置 边框
        private void SetStyle_Border(CellRangeAddress region)
        {
            // A single-cell range is not merged; only ranges spanning several rows or columns are
            // added as merged regions.
            if (region.FirstRow != region.LastRow || region.FirstColumn != region.LastColumn)
            {
                sheet.AddMergedRegion(region);
            }
            ((HSSFSheet)sheet).SetEnclosedBorderOfRegion(region, NPOI.SS.UserModel.BorderStyle.Thin, (short)8);
        }


        // Content ===
        protected void SetContent(string Content, CellRangeAddress range/* 单个或者合并 */, string Font, bool Wraped)
        {
            IRow row = sheet.GetRow(range.FirstRow);
            if (row == null)
            {
                row = sheet.CreateRow(range.FirstRow);
            }

            // CreateCell replaces any existing cell at this column, so writing the same position
            // twice keeps only the last value.
            ICell Cell = row.CreateCell(range.FirstColumn);
            Cell.SetCellValue(Content);

            SetStyle_Font(Cell, Font, Wraped);
            SetStyle_Border(range);
        }
        protected void SetContent(string Content, CellRangeAddress range, string Font)
        {
            SetContent(Content, range, Font, false);
        }
        protected void SetContent(string Content, CellRangeAddress range)
        {
            SetContent(Content, range, "12", false);
        }



        // 写 文件
        protected void WriteToFile(string FileName)
        {
            // FileMode.Create overwrites an existing file. The stream is not closed if Write
            // throws.
            Stream objStream = new FileStream(FileName, FileMode.Create);
            hssfworkbook.Write(objStream);
            objStream.Close();
        }



        public virtual void GetExcel(DataSet ds, string FileName)
        {
            InitWorkBook();
        }
    }
}
