/*
 * Builds a single-sheet legacy-format Excel workbook with NPOI and saves it to disk. InitWorkBook
 * creates the workbook, its summary properties, one sheet and a centered base style. SetContent
 * then writes text into the top-left cell of a range, gives that cell a cached font style, and
 * merges and borders the range. WriteToFile saves the result. InitWorkBook must run before
 * SetContent or WriteToFile, because those methods use the fields it sets, and ExcelExport in this
 * class does nothing but call it.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using VELLENO.Common;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace VELLENO.Common.Excel
{
    public class ExcelBase
    {
        /// <summary>
        /// Set by InitWorkBook and null until then, so every other member depends on that call
        /// having run.
        /// </summary>
        protected HSSFWorkbook hssfworkbook;
        protected ISheet sheet;

        //设置前单元样式申明
        private ICellStyle style;
        private IFont font12;
        /// <summary>
        /// Cache of styles keyed by font size and wrap flag, such as "10|True". It is rebuilt by
        /// each InitWorkBook, so it only holds styles of the workbook being built.
        /// </summary>
        private Dictionary<string, ICellStyle> styles;

        protected virtual void InitWorkBook()
        {
            hssfworkbook = new HSSFWorkbook();

            DocumentSummaryInformation dsi = NPOI.HPSF.PropertySetFactory.CreateDocumentSummaryInformation();
            dsi.Company = "Drarerex";
            hssfworkbook.DocumentSummaryInformation = dsi;

            SummaryInformation si = NPOI.HPSF.PropertySetFactory.CreateSummaryInformation();
            si.Subject = "Drarerex Excel";
            hssfworkbook.SummaryInformation = si;

            sheet = hssfworkbook.CreateSheet("Sheet1");

            style = hssfworkbook.CreateCellStyle();
            styles = new Dictionary<string, ICellStyle>();
            style.VerticalAlignment = VerticalAlignment.Center;
            style.Alignment = HorizontalAlignment.Center;

            //设置12字号
            font12 = hssfworkbook.CreateFont();
            font12.FontName = "宋体";
            // Font height is in twentieths of a point, so 12 * 20 = 240 gives 12 pt.
            font12.FontHeight = 12 * 20;

        }
        /// <summary>
        /// "12" reuses font12; any other size string makes a new font once per size and wrap
        /// setting. Unknown sizes fall back to 12 pt.
        /// </summary>
        private void SetStyle_Font(ICell cell, string Font, bool Wraped)
        {
            // The key joins size and wrap flag, so "12|False" and "12|True" map to separate cached
            // styles, and a repeated pair reuses one style instead of creating another.
            string key = Font + "|" + Wraped;
            ICellStyle cellStyle;
            if (styles.TryGetValue(key, out cellStyle))
            {
                cell.CellStyle = cellStyle;
                return;
            }

            IFont newFont = font12;
            if (Font != "12")
            {
                newFont = hssfworkbook.CreateFont();
                newFont.FontName = "宋体";
                switch (Font)
                {
                    case "12":
                        newFont.FontHeight = 12 * 20;
                        break;
                    case "10":
                        newFont.FontHeight = 10 * 20;
                        break;
                    case "18":
                        newFont.FontHeight = 18 * 20;
                        break;
                    case "8":
                        newFont.FontHeight = 8 * 20;
                        break;
                    default:
                        newFont.FontHeight = 12 * 20;
                        break;
                }
            }


            // Each font size and wrap setting gets its own copy of style, so cells styled earlier
            // keep their own look.
            cellStyle = hssfworkbook.CreateCellStyle();
            cellStyle.CloneStyleFrom(style);
            cellStyle.WrapText = Wraped;
            cellStyle.SetFont(newFont);
            styles[key] = cellStyle;
            cell.CellStyle = cellStyle;

        }

        /// <summary>
        /// The border is drawn around the outside of the whole range. The cast holds because the
        /// sheet comes from an HSSFWorkbook.
        /// </summary>
        private void SetStyle_Border(CellRangeAddress region)
        {
            //根据目标合并是否需要合并
            if (region.FirstRow != region.LastRow || region.FirstColumn != region.LastColumn)
            {
                sheet.AddMergedRegion(region);
            }

            ((HSSFSheet)sheet).SetEnclosedBorderOfRegion(region, BorderStyle.Thin, (short)8);

        }

        protected void SetContent(string Content, CellRangeAddress range, string Font, bool Wraped)
        {

            // An existing row is reused so that earlier cells in it are kept, and a new row is
            // created only when none exists.
            IRow tempRow = sheet.GetRow(range.FirstRow);
            if (tempRow == null)
            {
                tempRow = sheet.CreateRow(range.FirstRow);
            }

            // CreateCell replaces any cell already at this position, so writing to the same range
            // twice keeps only the last value and style.
            ICell tempCell = tempRow.CreateCell(range.FirstColumn);
            tempCell.SetCellValue(Content);
            SetStyle_Font(tempCell, Font, Wraped);
            SetStyle_Border(range);
        }

        protected void SetContent(string Content, CellRangeAddress range,string Font)
        {
            SetContent(Content, range, Font, false);
        }
        protected void SetContent(string Content, CellRangeAddress range)
        {
            // Defaults to 12 pt with no wrapping.
            SetContent(Content, range, "12",false);
        }

        protected void WriteToFile(string FileName)
        {
            //写入文件
            FileStream file = new FileStream(FileName, FileMode.Create);
            // FileMode.Create in the line above overwrites any existing file of the same name.
            hssfworkbook.Write(file);
            file.Close();
        }


        public virtual void ExcelExport(DataTable dt, string FileName)
        {
            // The base export only prepares an empty workbook, and the DataTable and file name are
            // not used here.
            InitWorkBook();
        }
    }
}
