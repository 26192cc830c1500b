// Stand-in for ExcelLibrary (ExcelLibrary.SpreadSheet): reads a workbook (.xls) through NPOI.
// Only the members ExcelOP2 calls; a missing row reads as a row without cells, a missing cell as an empty string.
using System.Collections.Generic;
using System.IO;
using NPOI.SS.UserModel;

namespace ExcelLibrary.SpreadSheet
{
    public class Workbook
    {
        public List<Worksheet> Worksheets { get; } = new List<Worksheet>();

        public static Workbook Load(string file)
        {
            Workbook book = new Workbook();
            using (FileStream stream = File.OpenRead(file))
            {
                IWorkbook wb = WorkbookFactory.Create(stream);
                for (int i = 0; i < wb.NumberOfSheets; i++)
                {
                    // Each sheet is added without a name, whereas ExcelLibrary's Worksheet carries
                    // the sheet's name.
                    book.Worksheets.Add(new Worksheet { Cells = new CellCollection(wb.GetSheetAt(i)) });
                }
            }
            return book;
        }
    }

    public class Worksheet
    {
        public CellCollection Cells { get; set; }
    }

    public class CellCollection
    {
        private readonly ISheet sheet;

        public CellCollection(ISheet sheet)
        {
            this.sheet = sheet;
        }

        public int LastRowIndex
        {
            get { return sheet.PhysicalNumberOfRows == 0 ? -1 : sheet.LastRowNum; }
        }

        public Row GetRow(int rowIndex)
        {
            return new Row(sheet.GetRow(rowIndex));
        }
    }

    public class Row
    {
        private static readonly DataFormatter formatter = new DataFormatter();
        private readonly IRow row;

        public Row(IRow row)
        {
            this.row = row;
        }

        public int FirstColIndex
        {
            get { return row == null || row.FirstCellNum < 0 ? 0 : row.FirstCellNum; }
        }

        public int LastColIndex
        {
            get { return row == null ? -1 : row.LastCellNum - 1; }
        }

        public Cell GetCell(int colIndex)
        {
            ICell cell = row == null ? null : row.GetCell(colIndex);
            return new Cell { StringValue = cell == null ? string.Empty : formatter.FormatCellValue(cell) };
        }
    }

    public class Cell
    {
        public string StringValue { get; set; }
    }
}
